/*
 * Gives a pedestrian hit points and a death. Each trigger hit tagged Fire adds to counter. While
 * the pedestrian is alive, the hit also swaps walking (People) for facing and shooting (LookAtt,
 * NewShoot1). The pedestrian dies on reaching 10 hits, on touching a collider tagged car, or on
 * any particle collision. Death plays the die clip, stops those behaviours, makes the rigidbody
 * kinematic, and Del destroys the object 2.7 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class People2 : MonoBehaviour {

    /// <summary>
    /// Counts Fire trigger hits. Update treats 10 or more as death.
    /// </summary>
    int counter;
    bool dead;
    public Transform Targetplayer;
    public GameObject[] target;
    // Use this for initialization

    string m_ClipName;

    void Start () {
        Targetplayer = target[MainmenuScript.LionVsTigerINT].transform;
        counter = 0;
       m_ClipName = GetComponent<Animation>().clip.name;
    }
	
	// Update is called once per frame
	void Update () {

        Targetplayer = target[MainmenuScript.LionVsTigerINT].transform;



        // The tenth hit triggers, also when two hits in one step take counter past 10.
        if (counter >=10 )
        {
         
            dead = true;
            gameObject.GetComponent<Animation>().Play("die");
            gameObject.GetComponent<LookAtt>().enabled = false;
            gameObject.GetComponent<People>().enabled = false;
            gameObject.GetComponent<NewShoot1>().enabled = false;
            // Making the body kinematic stops physics from moving the dying body.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            // Runs every frame from then on, stacking Del coroutines until destroy.
            StartCoroutine("Del");

        }
    }
    IEnumerator Del()
    {
        // The wait leaves time for the die clip to play before the object is removed.
        yield return new WaitForSeconds(2.7f);
        counter = 0;
        Destroy(this.gameObject);
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == ("Fire"))
        {
            // This counts even after death. Only the behaviour switch below checks dead.
            counter++;
            if (!dead)
            {
                gameObject.GetComponent<LookAtt>().enabled = true;
                gameObject.GetComponent<People>().enabled = false;
                gameObject.GetComponent<NewShoot1>().enabled = true;
                gameObject.GetComponent<Animation>().Play("shoott");
            }
            
        }
        // A car kills at once. The dead check keeps a second car contact from replaying the death.
        if (col.gameObject.tag == ("car"))
        {
            if (!dead)
            {

                dead = true;
                gameObject.GetComponent<Animation>().Play("die");
                gameObject.GetComponent<LookAtt>().enabled = false;
                gameObject.GetComponent<People>().enabled = false;
                gameObject.GetComponent<NewShoot1>().enabled = false;
                gameObject.GetComponent<Rigidbody>().isKinematic = true;
                StartCoroutine("Del");

            }
        }
    }

    /// <summary>
    /// Any particle collision kills, from whichever particle system it comes.
    /// </summary>
    void OnParticleCollision(GameObject other)
    {
        if (!dead)
        {
            dead = true;
            gameObject.GetComponent<Animation>().Play("die");
            gameObject.GetComponent<LookAtt>().enabled = false;
            gameObject.GetComponent<People>().enabled = false;
            gameObject.GetComponent<NewShoot1>().enabled = false;
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            StartCoroutine("Del");

        }
    }
}
