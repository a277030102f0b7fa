/*
 * Paces the object forward at speed. It makes a near half turn when its local x reaches 4.89 past
 * its start, and again on coming back within 0.1 of the start.
 */
using UnityEngine;

public class People : MonoBehaviour {
    bool turnedBack;
    float startX;
    public float speed;
	// Use this for initialization
	void Start () {
        startX = transform.localPosition.x;
    }
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);

        if (transform.localPosition.x >= startX + 4.89f)
        {
            transform.Rotate(0,179.9f, 0);
            // The return turn below can only fire once this is set. This stops a turn at the start
            // before the first outward leg.
            turnedBack = true;
        }
        else if (transform.localPosition.x <= startX + 0.1f && turnedBack)
        {
            transform.Rotate(0, 179.9f, 0);
        }
	}
}
