/*
 * Drains healthh while a "Fire"-tagged trigger has hit, shows it on a TextMesh, and at zero plays
 * the death animation, disables NewShoot and destroys EnemyRobot five seconds later, incrementing
 * the static Counter.
 */
using UnityEngine;
using System.Collections;

public class EnmyLife : MonoBehaviour {
	public Animator Enemy;
	public static int Counter;
	public GameObject EnemyRobot;
	public TextMesh Enmyhelth;
	
	public float healthh;

	bool draining;


	void FixedUpdate()
	{
		if(draining)
		{
			
			// Lerp clamps deltaTime to 0..1, so this removes 15 per second; with a 0.02 s step it
			// removes 0.3 each step.
			healthh -= Mathf.Lerp(0, 15, Time.deltaTime);
			StartCoroutine("StopDraining");

		}

		
		
	}

	IEnumerator StopDraining()

	{
		// Draining stops three seconds after the earliest running StopDraining began.
		yield return new WaitForSeconds(3.0f);
		draining = false;
		StopCoroutine("StopDraining");
	}
		

	// Use this for initialization
	void Start () {
		// Counter is static, so each instance's Start resets the one shared total.
		Counter = 0;
		
		
	}

	// Update is called once per frame
	void Update () {




		Enmyhelth.text = healthh.ToString ("0");


		if(healthh <=0)
		
		{
			
			draining = false;
			Enemy.SetBool("death",true);
			Enemy.SetBool("idle",false);

			EnemyRobot.GetComponent<NewShoot>().enabled = false;
			

			StartCoroutine("Complete");

		}


	}

	IEnumerator Complete()
	{
		
		yield return new WaitForSeconds(5.0f);
		
	
		Counter ++;
		
		Destroy( EnemyRobot);
		StopCoroutine("Complete");
		

	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Fire")
		{

			draining = true;



		}
	}

	}
