using UnityEngine;
/// <summary>
/// Bobs the object along MoveVector around its start position.
/// </summary>
public class GlowButton : MonoBehaviour 
{
	//======================
	// Private
	//======================
	private Vector3 startPosition;
	//======================
	// Public
	//======================
	public bool Move = true;
	public Vector3 MoveVector = Vector3.up;
	public float MoveRange = 2.0f;
	public float MoveSpeed = 0.5f;

	// Use this for initialization
	void Start () 
	{
		// set internal values
		startPosition = transform.position;

	}
	
	// Update is called once per frame
	void Update () 
	{
		//--------------------
		// Moving Bounce
		//--------------------
		if (Move)
		{            
			// The offset is MoveRange·sin(t·MoveSpeed). With the defaults it swings ±2 units over
			// a period of about 12.6 s, based on time since the level loaded.
			transform.position = startPosition + MoveVector * (MoveRange * Mathf.Sin(Time.timeSinceLevelLoad * MoveSpeed));
		}
	}

}
