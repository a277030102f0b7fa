/*
 * Runs a level in which the player switches among three forms, indexed by
 * MainmenuScript.LionVsTigerINT: 0 lion, 1 robot character, 2 car. Each frame Update activates the
 * controller for that index, shows the enemy count, and starts Complete once BasicAI2.counter and
 * EnmyLife.Counter reach the pair set for the loaded scene. A transform method moves the target
 * body onto the current one and plays the Transformation effect at time scale 0.2. A coroutine
 * then switches the index, canvases and minimap. Action buttons set a flag that Update acts on
 * every frame, and a coroutine clears it after a delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
public class Genral : MonoBehaviour
{
	float carspeed;
	/// <summary>
	/// Controllers for forms 0, 1 and 2; Awake and Update leave only the one for the current index
	/// active.
	/// </summary>
	public GameObject LionControler,CharacterControler,CarControler;
	public GameObject LionAnimation;
	public  GameObject CharacterAnimation;
	public GameObject LionControlInstruction;
	public GameObject CArControlinstruction;
	public GameObject RobotControlInstruction;

	public GameObject completepanel,pausepanel;
	public GameObject CarCanvas,RobotCanvas,LionCanvas,Instructionpanel,ratepanel;
	/// <summary>
	/// Minimap and RoboticVehicles are indexed by form, so they need at least three entries; the
	/// three camera arrays are cycled through entries 0 to 3 and need four.
	/// </summary>
	public GameObject[] Carcameras,Minimap,RoboticVehicles,RobotCamera,E36Camr;
	public Text RemainingEnemy;
	/// <summary>
	/// Static, so its value outlives a scene load; Start zeroes it and Update copies it into
	/// RemainingEnemy every frame.
	/// </summary>
	public static int Enemycounter;
	/// <summary>
	/// Index of the active camera in each four-camera array, starting at 0.
	/// </summary>
	int Carcamcounter,Robotcamcounter,e36counter;
	public GameObject  Toggle;
	public GameObject  Transformation;
	public  GameObject RobotJoystick,LionJoystick;
	public GameObject RoringParticle,StuntParticle,Jumpparticle;
	/// <summary>
	/// Action flags: while one is true, Update replays its animation or motion every frame.
	/// jumpbuttonoff and kickbuttonoff block a new jump or kick until their coroutine ends.
	/// </summary>
	bool Roaring,CharcterStuntbool,Jumpbool,jumpbuttonoff,kickbuttonoff,kickbool,Roaring2;
	public GameObject PowerCube,PowerCube2;
	public void Awake()
	{
		// The index is forced to 0 before the check, so each load starts in lion form.
		MainmenuScript.LionVsTigerINT = 0;

		if(MainmenuScript.LionVsTigerINT == 0)
		{
			LionControler.SetActive(true);
			CharacterControler.SetActive(false);
			CarControler.SetActive(false);
		}

		else if(MainmenuScript.LionVsTigerINT == 1)
		{
			CharacterControler.SetActive(true);
			LionControler.SetActive(false);
			CarControler.SetActive(false);

		}
		else if(MainmenuScript.LionVsTigerINT == 2)
		{
			CharacterControler.SetActive(false);
			LionControler.SetActive(false);
			CarControler.SetActive(true);
		}

	}
	public void ToggleSound()
	{
		Toggle.SetActive(true);
	}
	void Start ()
	{
		// Static counters from other scripts keep their values between scenes, so they are zeroed
		// here before Update compares them with the scene targets.
		BasicAI2.counter = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		AudioListener.pause = false;
		Enemycounter = 0;
		RemainingEnemy.text = Enemycounter.ToString("0");
		Instructionpanel.SetActive(true);
		// Time stays frozen behind Instructionpanel until ContinueOffcontinue or
		// Continueinstruciton sets it back to 1.
		Time.timeScale = 0;
		EnmyLife.Counter = 0;
	    Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
	}
	public void Continueinstruciton()
	{
		// Stored as 1 so ContinueOffcontinue skips the lion tip from then on.
		PlayerPrefs.SetInt ("LionControllerTip", 1);
		LionControlInstruction.SetActive (false);
		Time.timeScale = 1;
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(true);
	}

	public void ContinueOffcontinue()
	{
		// On the first run the key is unset, and PlayerPrefs.GetInt then returns 0, so the lion
		// tip replaces the panel and time stays at 0. Once the key is 1, the panel closes and play
		// resumes.
		if (PlayerPrefs.GetInt ("LionControllerTip") == 0) 
		{
			LionControlInstruction.SetActive (true);
			Instructionpanel.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LionControllerTip") == 1) 
		{
			Instructionpanel.SetActive (false);
			Time.timeScale = 1;
			Minimap[MainmenuScript.LionVsTigerINT].SetActive(true);
		}
	}
	public void Minnimapoff()
	{
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(true);
	}
	/// <summary>
	/// Cycles Carcameras 0, 1, 2, 3, 0: the new camera is switched on, then the previous one off.
	/// For example, from 3 the counter becomes 4 and resets to 0, so camera 0 turns on and camera 3
	/// turns off.
	/// </summary>
	public void SwichCam()
	{

		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		Carcamcounter++;
		if(Carcamcounter >=4)
		{
			Carcamcounter = 0;
		}
		Carcameras[Carcamcounter].SetActive(true);
		if(Carcamcounter>=1)
		{
			Carcameras[Carcamcounter -1].SetActive(false);
		}
		if(Carcamcounter == 0)
		{
			Carcameras[3].SetActive(false);
		}
	

	}
	/// <summary>
	/// Same cycle as SwichCam over RobotCamera, with its own counter.
	/// </summary>
	public void SwichCam2()
	{

		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		Robotcamcounter++;
		if(Robotcamcounter >=4)
		{
			Robotcamcounter = 0;
		}
		RobotCamera[Robotcamcounter].SetActive(true);
		if(Robotcamcounter>=1)
		{
			RobotCamera[Robotcamcounter -1].SetActive(false);
		}
		if(Robotcamcounter == 0)
		{
			RobotCamera[3].SetActive(false);
		}


	}
	/// <summary>
	/// Same cycle over E36Camr.
	/// </summary>
	public void SwichCam3()
	{

		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		e36counter++;
		if(e36counter >=4)
		{
			e36counter = 0;
		}
		E36Camr[e36counter].SetActive(true);
		if(e36counter>=1)
		{
			E36Camr[e36counter -1].SetActive(false);
		}
		if(e36counter == 0)
		{
			E36Camr[3].SetActive(false);
		}


	}
	public void ContinueinstrucitonRobot()
	{
		// Stored as 1 so ToCharacter shows the robot tip only while it is unread.
		PlayerPrefs.SetInt ("RobotControllerTip", 1);
		RobotControlInstruction.SetActive (false);
		Time.timeScale = 1;
	}
	/// <summary>
	/// Runs after TransformToCharacter. WaitForSeconds counts scaled time, so at time scale 0.2 the
	/// 0.8 s wait lasts about 4 real seconds.
	/// </summary>
	IEnumerator  ToCharacter()
	{
		yield return new WaitForSeconds(0.8f);
		// The index still names the form being left, so its Rotation stops before the index
		// changes to 1.
		RoboticVehicles[MainmenuScript.LionVsTigerINT].GetComponent<Rotation>().enabled = false;
		MainmenuScript.LionVsTigerINT = 1;
		RobotCanvas.SetActive(true);
		RobotJoystick.SetActive(true);
		Transformation.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		Minimap[1].SetActive(true);
		Time.timeScale = 1;

		// Time resumes first, and an unread robot tip then freezes it again until
		// ContinueinstrucitonRobot.
		if (PlayerPrefs.GetInt ("RobotControllerTip") == 0)
		{
			RobotControlInstruction.SetActive (true);
			Time.timeScale = 0;
		}
		// The car body is made non-kinematic again.
		RoboticVehicles[2].GetComponent<Rigidbody>().isKinematic = false;

		StopCoroutine ("ToCharacter");
	}
	public void TransformToCharacter()
	{
		// The robot body, entry 1, is moved onto the current form while the index still names that
		// form.
		RoboticVehicles[1].transform.position = RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position;
		// Rotation spins the form being left during the effect; the coroutine turns it off again.
		RoboticVehicles[MainmenuScript.LionVsTigerINT].GetComponent<Rotation>().enabled = true;
		// The car's Rigidbody is held kinematic through the change, and ToCharacter releases it.
		RoboticVehicles[2].GetComponent<Rigidbody>().isKinematic = true;
		// The effect is placed 0.3 above and 1.3 back on z from the current form.
		Transformation.transform.position = new Vector3(RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.x,
		                                                RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.y+0.3f,
		                                                RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.z-1.3f);
		Minimap[1].SetActive(false);
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		CarCanvas.SetActive(false);
		RobotCanvas.SetActive(false);
		LionCanvas.SetActive(false);
		LionJoystick.SetActive(false);
		RobotJoystick.SetActive(false);

		// Slows time for the effect; this also stretches the coroutine's waits by a factor of 5.
		Time.timeScale = 0.2f;
		Transformation.SetActive(true);
		StartCoroutine ("ToCharacter");
	}
	/// <summary>
	/// Does what ToCharacter does, for form 0: it shows no tip and releases the car's Rigidbody
	/// before time resumes.
	/// </summary>
	IEnumerator  ToCLion()
	{
		yield return new WaitForSeconds(0.8f);
		RoboticVehicles[MainmenuScript.LionVsTigerINT].GetComponent<Rotation>().enabled = false;
		MainmenuScript.LionVsTigerINT = 0;
		LionJoystick.SetActive(true);
		LionCanvas.SetActive(true);
		Transformation.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		Minimap[0].SetActive(true);
		RoboticVehicles[2].GetComponent<Rigidbody>().isKinematic = false;
		Time.timeScale = 1;
	
		
		StopCoroutine ("ToCLion");
	}
	public void TransformToLion()
	{
		// Same steps as TransformToCharacter, moving entry 0 onto the current form.
		RoboticVehicles[0].transform.position = RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position;
		RoboticVehicles[MainmenuScript.LionVsTigerINT].GetComponent<Rotation>().enabled = true;
		RoboticVehicles[2].GetComponent<Rigidbody>().isKinematic = true;
		Transformation.transform.position = new Vector3(RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.x,
		                                                RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.y+0.3f,
		                                                RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.z-1.3f);

		Minimap[0].SetActive(false);
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		CarCanvas.SetActive(false);
		RobotCanvas.SetActive(false);
		LionCanvas.SetActive(false);
		LionJoystick.SetActive(false);
		RobotJoystick.SetActive(false);
		Time.timeScale = 0.2f;
		Transformation.SetActive(true);
		StartCoroutine ("ToCLion");
	}

	public void ContinueinstrucitonCar()
	{
		PlayerPrefs.SetInt ("CarControllerTip", 1);
		CArControlinstruction.SetActive (false);
		Time.timeScale = 1;
	}
	/// <summary>
	/// While the car tip has not been read, it is shown with time at 0 until ContinueinstrucitonCar,
	/// as in ToCharacter.
	/// </summary>
	IEnumerator  ToCAR()
	{
		yield return new WaitForSeconds(0.8f);
		RoboticVehicles[MainmenuScript.LionVsTigerINT].GetComponent<Rotation>().enabled = false;
		// Form 2 turns on no joystick; only CarCanvas is shown.
		MainmenuScript.LionVsTigerINT = 2;
		CarCanvas.SetActive(true);
		Transformation.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		Minimap[2].SetActive(true);
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("CarControllerTip") == 0) 
		{
			CArControlinstruction.SetActive (true);
			Time.timeScale = 0;
		}

		StopCoroutine ("ToCAR");
	}
	public void TransformToCar()
	{
		// The car is placed 0.3 above the current form rather than at its exact position.
		RoboticVehicles[2].transform.position = new Vector3(RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.x,
		                                                    RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.y+0.3f,
		                                                    RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.z);
        
		Transformation.transform.position = new Vector3(RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.x,
		                                                RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.y+0.3f,
		                                                RoboticVehicles[MainmenuScript.LionVsTigerINT].transform.position.z-1.3f);
		RoboticVehicles[MainmenuScript.LionVsTigerINT].GetComponent<Rotation>().enabled = true;
		Minimap[2].SetActive(false);
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		CarCanvas.SetActive(false);
		RobotCanvas.SetActive(false);
		LionCanvas.SetActive(false);
		LionJoystick.SetActive(false);
		RobotJoystick.SetActive(false);
		Time.timeScale = 0.2f;
		Transformation.SetActive(true);

		StartCoroutine ("ToCAR");



	}
	void Update()
	{
		// Applied again every frame, so any change to the index swaps the active controller on the
		// next frame.
		if (MainmenuScript.LionVsTigerINT == 0) 
		{
			LionControler.SetActive(true);
			CharacterControler.SetActive(false);
			CarControler.SetActive(false);
		}
		
		else if (MainmenuScript.LionVsTigerINT == 1) {
			CharacterControler.SetActive(true);
			LionControler.SetActive(false);
			CarControler.SetActive(false);
			
		}
		else if (MainmenuScript.LionVsTigerINT == 2) {
			CharacterControler.SetActive(false);
			LionControler.SetActive(false);
			CarControler.SetActive(true);
		}

		RemainingEnemy.text =  Enemycounter.ToString ("0");
		
		// Each scene from 2 to 11 has a target pair; for example, scene 5 completes when
		// BasicAI2.counter is 3 and EnmyLife.Counter is 2. Complete zeroes both counters after its
		// 3-second wait.
		if(BasicAI2.counter == 1 && EnmyLife.Counter == 1  && Application.loadedLevel == 2)
		{
			StartCoroutine ("Complete");

		}
		if(BasicAI2.counter == 2 && EnmyLife.Counter == 1  && Application.loadedLevel == 3)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 2 && EnmyLife.Counter == 2  && Application.loadedLevel == 4)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 3 && EnmyLife.Counter == 2  && Application.loadedLevel == 5)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 3 && EnmyLife.Counter == 3  && Application.loadedLevel == 6)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 4 && EnmyLife.Counter == 3  && Application.loadedLevel == 7)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 4 && EnmyLife.Counter == 4  && Application.loadedLevel == 8)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 5 && EnmyLife.Counter == 4  && Application.loadedLevel == 9)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 5 && EnmyLife.Counter == 5 && Application.loadedLevel == 10)
		{
			StartCoroutine ("Complete");
		}
		if(BasicAI2.counter == 5 && EnmyLife.Counter == 5 && Application.loadedLevel == 11)
		{
			StartCoroutine ("Complete");
		}
	
		// While a flag is set, its animation is replayed each frame and joyR is held true on both
		// joystick classes.
		if(Roaring)
		{
			LionAnimation.GetComponent<Animation>().Play("Attack01");
			RoringParticle.SetActive(true);
			joystickmouse.joyR  = true;
			joystick.joyR  = true;
		}
		if(Roaring2)
		{
			LionAnimation.GetComponent<Animation>().Play("Attack02");
			RoringParticle.SetActive(true);
			joystickmouse.joyR  = true;
			joystick.joyR  = true;
		}
		if(CharcterStuntbool)
		{
			CharacterAnimation.GetComponent<Animation>().Play("stunt");
			
			StuntParticle.SetActive(true);
			joystickmouse.joyR  = true;
			joystick.joyR  = true;
		}
		if(Jumpbool)
		{
		// With its CharacterController off, entry 1 rises 10 units per second in world space until
		// Jumpoff clears Jumpbool 1.5 s later, which is about 15 units at time scale 1.
		RoboticVehicles[1].transform.Translate(Vector3.up * 	Time.deltaTime * 10 , Space.World);
		
		RoboticVehicles[1].GetComponent<CharacterController>().enabled = false;
		joystickmouse.joyR  = true;
		joystick.joyR  = true;
							
		}
		if(kickbool)
		{
			joystickmouse.joyR = true;
			joystick.joyR = true;
		}


	
	}
	
	/// <summary>
	/// Ends LionRoar after 2.4 s: it restores the lion's CharacterController, plays idle and
	/// releases joyR.
	/// </summary>
	IEnumerator roaringOFF()
	{
		PowerCube2.SetActive(true);
		yield return new WaitForSeconds(2.4f);
		RoboticVehicles[0].GetComponent<CharacterController>().enabled = true;
		LionAnimation.GetComponent<Animation>().Play("idle");
		PowerCube2.SetActive(false);
		RoringParticle.SetActive(false);
		Roaring = false;
		joystickmouse.joyR  = false;
		joystick.joyR  = false;
		StopCoroutine ("roaringOFF");
	}
	/// <summary>
	/// Same as roaringOFF for LionRoar2, with a 1.5 s hold.
	/// </summary>
	IEnumerator roaringOFF2()
	{
		PowerCube2.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		RoboticVehicles[0].GetComponent<CharacterController>().enabled = true;
		LionAnimation.GetComponent<Animation>().Play("idle");
		PowerCube2.SetActive(false);
		RoringParticle.SetActive(false);
		Roaring2 = false;
		joystickmouse.joyR  = false;
		joystick.joyR  = false;
		StopCoroutine ("roaringOFF2");
	}
	/// <summary>
	/// Turns the stunt particle on at 0.3 s and ends the stunt at 1.0 s, restoring entry 1's
	/// CharacterController.
	/// </summary>
	IEnumerator stuntoff()
	{

		yield return new WaitForSeconds(0.3f);
		StuntParticle.SetActive(true);
		yield return new WaitForSeconds(0.7f);
		RoboticVehicles[1].GetComponent<CharacterController>().enabled = true;
		CharacterAnimation.GetComponent<Animation>().Play("idle");
		StuntParticle.SetActive(false);
		CharcterStuntbool = false;
		joystickmouse.joyR  = false;
		joystick.joyR  = false;
			
		StopCoroutine ("stuntoff");
	}
	/// <summary>
	/// At 0.5 s the particle goes off; at 1.5 s the rise stops, jumpdown plays and the
	/// CharacterController returns; at 2.0 s idle plays and joyR is released; at 2.5 s the jump
	/// button is re-armed.
	/// </summary>
	IEnumerator  Jumpoff()
	{
		yield return new WaitForSeconds(0.5f);
		Jumpparticle.SetActive(false);
		yield return new WaitForSeconds(1);
		Jumpbool = false;
		CharacterAnimation.GetComponent<Animation>().Play("jumpdown");
		RoboticVehicles[1].GetComponent<CharacterController>().enabled = true;
		Jumpparticle.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		CharacterAnimation.GetComponent<Animation>().Play("idle");
		joystickmouse.joyR  = false;
		joystick.joyR  = false;
		yield return new WaitForSeconds(0.5f);
		jumpbuttonoff = false;
		Jumpparticle.SetActive(false);	
		StopCoroutine ("Jumpoff");
	}
	/// <summary>
	/// At 1 s the particle and PowerCube go on; at 2 s the kick ends, the controller is restored
	/// and the kick button is re-armed.
	/// </summary>
	IEnumerator kickoff()
	{
		yield return new WaitForSeconds(1f);
		StuntParticle.SetActive(true);
		PowerCube.SetActive(true);
		yield return new WaitForSeconds(1f);	
		PowerCube.SetActive(false);
		kickbool = false;
		CharacterAnimation.GetComponent<Animation>().Play("idle");
		RoboticVehicles[1].GetComponent<CharacterController>().enabled = true;
		StuntParticle.SetActive(false);
		joystickmouse.joyR  = false;
		kickbuttonoff = false;
		joystick.joyR  = false;

		StopCoroutine ("kickoff");
	}
	IEnumerator  Complete()
	{
		// The 3 seconds are scaled time, counted from the frame the scene's target is met.
		yield return new WaitForSeconds(3);
		CarCanvas.SetActive(false);
		RobotCanvas.SetActive(false);
		LionCanvas.SetActive(false);
		BasicAI2.counter = 0;
		if(Application.loadedLevel == 4)
		{
			ratepanel.SetActive(true);
		}
		completepanel.SetActive(true);

		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);

		Time.timeScale = 0;
		AudioListener.pause = true;
		EnmyLife.Counter = 0;
		// Scene n from 2 to 10 writes key selectedlevel(n-1) with value n-1; for example, scene 3
		// writes selectedlevel2 = 2.
		if(Application.loadedLevel == 2 )
		{
			PlayerPrefs.SetInt("selectedlevel1",1);
		}
		if(Application.loadedLevel == 3 )
		{
			PlayerPrefs.SetInt("selectedlevel2",2);
		}
		if(Application.loadedLevel == 4 )
		{
			PlayerPrefs.SetInt("selectedlevel3",3);
		}
		if(Application.loadedLevel == 5)
		{
			PlayerPrefs.SetInt("selectedlevel4",4);
		}
		if(Application.loadedLevel == 6 )
		{
			PlayerPrefs.SetInt("selectedlevel5",5);
		}
		if(Application.loadedLevel == 7 )
		{
			PlayerPrefs.SetInt("selectedlevel6",6);
		}
		if(Application.loadedLevel == 8 )
		{
			PlayerPrefs.SetInt("selectedlevel7",7);
		}
		if(Application.loadedLevel == 9 )
		{
			PlayerPrefs.SetInt("selectedlevel8",8);
		}
		if(Application.loadedLevel == 10 )
		{
			PlayerPrefs.SetInt("selectedlevel9",9);
		}
		ConsoliAds.Instance.ShowInterstitial(3);
		StopCoroutine ("Complete");
	}
	public void RAte()
	{
		// Opens a store URL and closes the rate panel; Later only closes it.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.robotsimulator");
		ratepanel.SetActive(false);
	}
	public void Later()
	{
		ratepanel.SetActive(false);
	}
	/// <summary>
	/// Hides all three canvases and the current minimap, then freezes time and audio behind the
	/// pause panel.
	/// </summary>
	public void Pausee()
	{
		ConsoliAds.Instance.ShowInterstitial(2);
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(false);
		CarCanvas.SetActive(false);
		RobotCanvas.SetActive(false);
		LionCanvas.SetActive(false);
		AudioListener.pause = true;
		Time.timeScale = 0;
		pausepanel.SetActive(true);
	}
	public void Resum()
	{
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(true);
		// Only the canvas of the current form is shown again.
		CarCanvas.SetActive(MainmenuScript.LionVsTigerINT == 2);
		RobotCanvas.SetActive(MainmenuScript.LionVsTigerINT == 1);
		LionCanvas.SetActive(MainmenuScript.LionVsTigerINT == 0);
		AudioListener.pause = false;
		Time.timeScale = 1;
		pausepanel.SetActive(false);
	}
	public void Restart()
	{
		// timeScale and AudioListener.pause are global and outlive a scene load, so both are reset
		// before the same scene reloads.
		Time.timeScale = 1;
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(true);
		CarCanvas.SetActive(true);
		RobotCanvas.SetActive(true);
		LionCanvas.SetActive(true);
		AudioListener.pause = false;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Mainmenu()
	{
		ConsoliAds.Instance.ShowInterstitial(0);
		Minimap[MainmenuScript.LionVsTigerINT].SetActive(true);
		CarCanvas.SetActive(true);
		RobotCanvas.SetActive(true);
		LionCanvas.SetActive(true);
		AudioListener.pause = false;
		Time.timeScale = 1;
		// Loads scene 1 after time and audio are restored.
		Application.LoadLevel(1);
	}
	public void Next()
	{
	
		// Loads the next build index, then resets time and audio.
		Application.LoadLevel(Application.loadedLevel+1);
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	public void LionRoar()
	{
		// Turns off the lion's CharacterController and the Toggle; roaringOFF turns the controller
		// back on after 2.4 s.
		RoboticVehicles[0].GetComponent<CharacterController>().enabled = false;
		Toggle.SetActive(false);
		Roaring = true;
		StartCoroutine ("roaringOFF");
	}
	public void LionRoar2()
	{
		RoboticVehicles[0].GetComponent<CharacterController>().enabled = false;
		Toggle.SetActive(false);
		Roaring2 = true;
		StartCoroutine ("roaringOFF2");
	}
	public void RobotStunt()
	{

		// There is no guard here, so each press starts another stuntoff.
		RoboticVehicles[1].GetComponent<CharacterController>().enabled = false;
		Toggle.SetActive(false);
		CharcterStuntbool = true;
		StartCoroutine ("stuntoff");
	}
	public void RobotJump()
	{
		// jumpbuttonoff stays true until Jumpoff ends, about 2.5 s later, so presses during a jump
		// are ignored.
		if(!jumpbuttonoff)
		{
			Jumpparticle.SetActive(true);
			jumpbuttonoff = true;
			CharacterAnimation.GetComponent<Animation>().Play("jumpup");
			Toggle.SetActive(false);
			Jumpbool = true;
			StartCoroutine ("Jumpoff");
		}
	}
	public void RobotKick()
	{
		// kickbuttonoff stays true for the 2 s of kickoff, so repeated presses are ignored.
		if(!kickbuttonoff)
		{
			RoboticVehicles[1].GetComponent<CharacterController>().enabled = false;
			kickbuttonoff = true;
			CharacterAnimation.GetComponent<Animation>().Play("kick");
			Toggle.SetActive(false);
			kickbool = true;
			StartCoroutine ("kickoff");
		}
	}
}
