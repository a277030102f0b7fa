/*
 * Tracks the player's health as the fill of a UI image. Each trigger hit tagged EnemyBullet
 * destroys the bullet, lowers the fill by playerhealth and briefly shows a spark. Once the fill is
 * near empty, the death branch runs. It hides the controls, joystick and minimap, sets
 * TankShooting.whengameover, slows time to 0.3, plays the robot's death clip and greys every
 * camera. Over then shows the fail panel, pauses audio, stops time and requests an interstitial
 * ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;


public class PlayerHealth : MonoBehaviour {
    public Image PlayrHealth;
    public GameObject robot;
    public GameObject Controls;
    public GameObject sparkparticle;
    public GameObject Failpanel;
    public GameObject minimap;
    public GameObject Joystick;
    public GameObject[] cameras;

    /// <summary>
    /// This is the fraction of a full bar each bullet removes. For example, 0.1 ends the game on
    /// the tenth hit.
    /// </summary>
    public float playerhealth;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < cameras.Length; i++)
        {
           cameras[i].GetComponent<Grayscale>().enabled = false;
        }
        PlayrHealth.fillAmount = 1;


    }
	
	// Update is called once per frame
	void Update () {
		// Image.fillAmount is clamped to 0..1, so repeated hits bottom out at 0 and pass this
		// test.
		if(PlayrHealth.fillAmount < 0.001f)
        {
            Joystick.SetActive(false);
            minimap.SetActive(false);
            TankShooting.whengameover = true;
            // Time runs at 0.3 here, so Over's 0.7-second wait takes about 2.3 real seconds.
            Time.timeScale = 0.3f;
            robot.GetComponent<Animation>().Play("death");
            robot.GetComponent<Animation>().Stop("idle");
            robot.GetComponent<Animation>().Stop("eat");
            robot.GetComponent<Animation>().Stop("walk");
            Controls.SetActive(false);
            for (int i = 0; i < cameras.Length; i++)
            {
                cameras[i].GetComponent<Grayscale>().enabled = true;
            }
            // This starts another Over each frame while the bar is empty. The first Over to finish
            // refills the bar, which ends the branch.
            StartCoroutine("Over");
        }
        
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "EnemyBullet")
        {
            sparkparticle.SetActive(true);
            Destroy(col.gameObject);
            PlayrHealth.fillAmount -= playerhealth;
            // Each hit starts its own HideSpark, so an earlier one can hide the spark 0.5 s after
            // its own hit, even if a newer hit came later.
            StartCoroutine("HideSpark");

        }
    }
    IEnumerator HideSpark()
    {
        yield return new WaitForSeconds(0.5f);
        sparkparticle.SetActive(false);
        StopCoroutine("HideSpark");

    }
    IEnumerator Over()
    {
         yield return new WaitForSeconds(0.7f);
        PlayrHealth.fillAmount =1;
        AudioListener.pause = true;
        Failpanel.SetActive(true);
        // With timeScale at 0, Update's test cannot rerun the death sequence after the refill, and
        // gameplay stays frozen behind the fail panel.
        Time.timeScale = 0f;
        ConsoliAds.Instance.ShowInterstitial(3);
        StopCoroutine("Over");
    }
}
