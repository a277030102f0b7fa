/*
 * Turns this object every frame to face target.
 */
using UnityEngine;

public class Lohh : MonoBehaviour {
    public Transform target;
	void Start () {
	
	}

	void Update () {
        transform.LookAt(target);
	}
}
