using UnityEngine;

public class Rotation : MonoBehaviour
{
	public Vector3 RotateAmount;
	public float forwardSpeed = 25.0f;
		
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(forwardSpeed * RotateAmount * Time.deltaTime);
	
	}
}
