/*
 * Plays a scripted intro cutscene from one coroutine, then loads scene 1. Ready steps through
 * timed waits, switching cameras, toggling blast effects, enabling shooters and destroying
 * enemies. It drives the running actors through the robotrun and horserun flags, which Update
 * turns into movement. Skip stops the sequence and loads scene 1 at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trailer : MonoBehaviour {

    public GameObject[] Enemy;
    public GameObject[] Robots;

    public GameObject Maincam;
    public GameObject Rbotocam;
    public GameObject Blast;

    public GameObject RobotShooting;
    public GameObject DogShooting;
    public GameObject DogShooting2;

    public GameObject thirdcam;

    public GameObject lastcam;

    public GameObject horsecam;
    public GameObject horseblast;
    public GameObject Canvass;

    bool robotrun;
    bool horserun;
    // Use this for initialization
    void Start () {
        // The time scale is reset because the sequence's waits use scaled time, and a frozen scale
        // left by a pause would stall them.
        Time.timeScale = 1.0f;
        StartCoroutine("Ready");
        // This keeps the device screen from dimming during the unattended playback.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	// Update is called once per frame
	void Update () {
        if (robotrun)
        {
            // At 20 units per second for the 4 seconds the flag is set, the robot covers about 80
            // units. Its run clip is replayed each frame meanwhile.
            Robots[1].transform.Translate(Vector3.forward * Time.deltaTime * 20);
            Robots[1].transform.GetChild(0).GetComponent<Animation>().Play("run");
          
        }
        if (horserun)
        {
            // At 30 units per second for 3.7 seconds, this actor covers about 111 units.
            Robots[0].transform.Translate(Vector3.forward * Time.deltaTime * 30);
        }
	}

    IEnumerator Ready()
    {

        // The waits before the slow-motion step add up to 22 seconds.
        yield return new WaitForSeconds(5f);
        Maincam.SetActive(false);
        Rbotocam.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        robotrun = true;
        Robots[1].GetComponent<AudioSource>().enabled =true;
        yield return new WaitForSeconds(4f);
        robotrun = false;
        Robots[1].GetComponent<AudioSource>().enabled = false;
        Robots[1].transform.GetChild(0).GetComponent<Animation>().Play("idle");
        // Setting local y to 0 puts the robot back on height 0 after its run.
        Robots[1].transform.localPosition = new Vector3(Robots[1].transform.localPosition.x, 0, Robots[1].transform.localPosition.z);
        yield return new WaitForSeconds(0.5f);
        Robots[1].transform.GetChild(0).GetComponent<Animation>().Play("stunt");
        yield return new WaitForSeconds(0.3f);
        Blast.SetActive(true);
        Canvass.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        Blast.SetActive(false);
         Robots[1].transform.GetChild(0).GetComponent<Animation>().Play("idle");
        thirdcam.SetActive(true);
        
        Rbotocam.SetActive(false);
        //2nd
        Enemy[0].GetComponent<Animation>().Play("idle");
        Enemy[0].GetComponent<Lohh>().enabled = true;
        Robots[1].GetComponent<Lohh>().enabled = true;
        RobotShooting.SetActive(true);
        DogShooting.SetActive(true);
        DogShooting2.SetActive(true);
        yield return new WaitForSeconds(3f);

        // CancelInvoke only cancels Invoke calls. It does not stop Sho coroutines started by name.
        RobotShooting.GetComponent<NewShoot1>().CancelInvoke();
        DogShooting.GetComponent<NewShoot1>().CancelInvoke();
        DogShooting2.GetComponent<NewShoot1>().CancelInvoke();
        
        
        Enemy[0].GetComponent<Animation>().Play("death");
        thirdcam.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);

        Robots[2].SetActive(true);
        yield return new WaitForSeconds(1.7f);
        Destroy(Enemy[1]);

        yield return new WaitForSeconds(1.5f);
        
        thirdcam.SetActive(false);
        
        horserun = true;
        //3rd
        Robots[0].GetComponent<Animation>().Play("run");
        Robots[0].SetActive(true);
        yield return new WaitForSeconds(3.7f);
        horserun = false;
        Robots[0].GetComponent<AudioSource>().enabled = false;
        Robots[0].GetComponent<Animation>().Play("idle");
        yield return new WaitForSeconds(0.5f);
        // At half speed, the next waits of 0.3 and 1.5 seconds take 0.6 and 3 real seconds, so the
        // full sequence runs about 25.6 real seconds.
        Time.timeScale = 0.5f;
        lastcam.SetActive(true);
        horsecam.SetActive(false);
        Destroy(Enemy[2]);
        horseblast.SetActive(true);
        yield return new WaitForSeconds(0.3f);

        Robots[0].GetComponent<Animation>().Play("Jump");
        yield return new WaitForSeconds(1.5f);
        // Time is restored before the scene change so the next scene starts at normal speed.
        Time.timeScale = 1.0f;
        Application.LoadLevel(1);
    }
    /// <summary>
    /// The skip handler stops Ready by name, restores the time scale and loads scene 1 without
    /// waiting.
    /// </summary>
    public void Skip()
    {
        Time.timeScale = 1.0f;
        StopCoroutine("Ready");
        Application.LoadLevel(1);
    }
}
