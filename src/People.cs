using UnityEngine;

/// <summary>
/// Walks forward, turning about 180 degrees after 4.89 units along local x past its start.
/// </summary>
public class People : MonoBehaviour {
    bool xyz;
    float newcal;
    public float speed;
	// Use this for initialization
	void Start () {
        newcal = transform.localPosition.x;
    }
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);

        if (transform.localPosition.x >= newcal + 4.89f)
        {
            // 179.9 rather than 180 leaves a slight drift in heading per turn.
            transform.Rotate(0,179.9f, 0);
            xyz = true;
        }
        else if (transform.localPosition.x <= newcal + 0.1f && xyz)
        {
            transform.Rotate(0, 179.9f, 0);
        }
	}
}
