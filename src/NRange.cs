/*
 * Switches an enemy between patrol and attack. A "Player"-tagged collider entering the trigger
 * stops AgentTraffic, plays idle, shows both fire objects and calls Fire on their NewShoot1 every
 * 0.3 s. Leaving restores movement, cancels those calls and disables LookAtt one second later.
 */
using UnityEngine;
using System.Collections;

public class NRange : MonoBehaviour {

    public Animation Enemy;
	public GameObject[] fire;
    // Use this for initialization

    void Awake()
    {


    }
    void Start () {
		// fire must hold at least two entries; only indexes 0 and 1 are used.
		fire [0].SetActive (false);
		fire [1].SetActive (false);
	}


	

	

	

	
	
	// Update is called once per frame
	void Update () {

      
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {



			fire[0].SetActive(true);
			fire[1].SetActive(true);
            
			Enemy.GetComponent<AgentTraffic>().enabled = false;

		Enemy.Play("idle");
		Enemy.Stop("run");
			fire[0].GetComponent<NewShoot1>().InvokeRepeating("Fire", 0.3f, 0.3f); 
			fire[1].GetComponent<NewShoot1>().InvokeRepeating("Fire", 0.3f, 0.3f); 
			Enemy.GetComponent<LookAtt>().enabled = true;
        }
    }




    IEnumerator StopLooking()
    {

        yield return new WaitForSeconds(1.0f);
		Enemy.GetComponent<LookAtt>().enabled = false;

        StopCoroutine("StopLooking");
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

			

			Enemy.GetComponent<AgentTraffic>().enabled = true;
			
			Enemy.Play("run");
			Enemy.Stop("idle");
			
			// CancelInvoke with no name stops every Invoke on that component, not just Fire.
			fire[0].GetComponent<NewShoot1>().CancelInvoke();
			fire[1].GetComponent<NewShoot1>().CancelInvoke();
			StartCoroutine("StopLooking");
			
        


        }

    }


}
