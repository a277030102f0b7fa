using UnityEngine;

public class Destroyy : MonoBehaviour {
	public float timer;
	// Use this for initialization
	void Start () {
	
				// Lifetime cap: the object is removed after timer seconds even without a hit.
				Destroy (this.gameObject, timer);


	}

	void Update () {
	
	}

	void OnCollisionEnter(Collision collision) {
		// Destroy the projectile
		Destroy( this.gameObject,0.3f);

	}


}
