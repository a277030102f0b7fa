/*
 * Fails the level when the chase car enters this trigger: an interstitial is requested, the fail
 * panel replaces the minimap and both controllers, and time stops.
 */
using UnityEngine;

public class Gameover : MonoBehaviour {

	public GameObject Fail,RccConstroller,RobotController,Minimap;
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "ChaseCar")
		{
			ConsoliAds.Instance.ShowInterstitial(3);
			Fail.SetActive(true);
			Minimap.SetActive(false);
			RccConstroller.SetActive(false);
			RobotController.SetActive(false);
			Time.timeScale = 0;
			
		}
	}
}
