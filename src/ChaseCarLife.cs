/*
 * Keeps the chase car's health as the fill of a UI Image: Fire and enemypunch trigger hits drain
 * it, and at 0 the completed panel opens, both controllers switch off and time stops.
 */
using UnityEngine;
using UnityEngine.UI;
public class ChaseCarLife : MonoBehaviour {

	public  Image CarLife;
	public GameObject Completedpanel,RccConstroller,RobotController;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(CarLife.fillAmount == 0)
		{

			Completedpanel.SetActive(true);
			RccConstroller.SetActive(false);
			RobotController.SetActive(false);
			Time.timeScale = 0;
			
		}
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Fire")
		{
			// From a fill of 1, a Fire hit costs 0.05, so 20 hits; an enemypunch hit costs 0.02,
			// so 50.
			CarLife.fillAmount -= 0.05f;
		}
		if(col.gameObject.tag == "enemypunch")
		{
			CarLife.fillAmount -= 0.02f;
		}

	}
}
