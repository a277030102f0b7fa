/*
 * Keeps the screen awake and hides every Arreay object. After six seconds it shows them again and
 * turns off this object's Camera and AudioListener.
 */
using UnityEngine;
using System.Collections;

public class Movie : MonoBehaviour {

    public GameObject [] Arreay;
	// Use this for initialization


	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// WaitForSeconds runs on scaled time, so timeScale 1 makes the wait six real seconds.
		Time.timeScale = 1;

		for (int i = 0; i < Arreay.Length; i++) {
			Arreay [i].SetActive (false);
		
		}
		StartCoroutine ("movieclose");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	IEnumerator movieclose()
	{
		yield return new WaitForSeconds (6.0f);
        Time.timeScale = 1;

		for (int i = 0; i < Arreay.Length; i++) {
			Arreay [i].SetActive (true);
			
		}
		gameObject.GetComponent<AudioListener>().enabled = false;
		gameObject.GetComponent<Camera> ().enabled = false;
	}
}
