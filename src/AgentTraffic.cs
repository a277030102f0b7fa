using UnityEngine;

/// <summary>
/// Walks to each node of path in turn, facing it, and starts again after the last.
/// </summary>
public class AgentTraffic : MonoBehaviour {

	public PathTraffic path;
	public float speed = 5.0f;
	int node;

	void Update () {
		transform.LookAt(path.nodes[node]);
		transform.position = Vector3.MoveTowards(transform.position, path.GetNodePos(node), speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, path.GetNodePos(node)) < 0.01f)
		{
			node = (node + 1) % path.nodes.Length;
		}
	}
}
