/*
 * Tracks a vehicle's health as the fill of a UI image. Each trigger hit tagged EnemyBullet
 * destroys the bullet and lowers the fill by playerhealth. When the fill is near empty, Update
 * freezes the car's rigidbody, shows the destroyed-car object, hides the minimap and vehicle
 * canvas, sets TankShooting.whengameover and greys every camera. Over then restores the car and
 * the bar, shows the fail panel, stops time and requests an interstitial ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;


public class PlayerHealth1 : MonoBehaviour {
    public Image PlayrHealth;
    public GameObject Rcccanvas;
    public GameObject Failpanel;
    public GameObject minimap;
    public GameObject cardestroy; 
    public GameObject CAr;
    public GameObject[] cameras;

    public float playerhealth;
    // Use this for initialization
    

    void Start()
    {
        // The destroyed-car object starts hidden so it appears only in the death branch.
        cardestroy.SetActive(false);
        for (int i = 0; i < cameras.Length; i++)
        {
           cameras[i].GetComponent<Grayscale>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update () {
		if(PlayrHealth.fillAmount < 0.001f)
        {
            CAr.GetComponent<Rigidbody>().isKinematic = true;
            minimap.SetActive(false);
            TankShooting.whengameover = true;
            cardestroy.SetActive(true);
            Rcccanvas.SetActive(false);

            for (int i = 0; i < cameras.Length; i++)
            {
                cameras[i].GetComponent<Grayscale>().enabled = true;
            }
            // This starts another Over on every frame until the first one refills the bar.
            StartCoroutine("Over");
        }
        
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "EnemyBullet")
        {
            Destroy(col.gameObject);
            PlayrHealth.fillAmount -= playerhealth;

        }
    }
    IEnumerator Over()
    {
         // Time is not slowed on this path, so this wait is 4 real seconds.
         yield return new WaitForSeconds(4f);
        PlayrHealth.fillAmount =1;
        CAr.GetComponent<Rigidbody>().isKinematic = false;
        AudioListener.pause = true;
        Failpanel.SetActive(true);
        // Unlike PlayerHealth, this version clears the game-over flag before freezing time.
        TankShooting.whengameover = false;
        Time.timeScale = 0f;
        ConsoliAds.Instance.ShowInterstitial(3);
        StopCoroutine("Over");
    }
}
