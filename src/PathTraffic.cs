/*
 * Stores an ordered set of waypoint transforms and returns one waypoint's world position by index.
 */
using UnityEngine;

public class PathTraffic : MonoBehaviour {

    public Transform[] nodes;



    public Vector3 GetNodePos(int id)
    {
        return nodes[id].position;

    }
}
