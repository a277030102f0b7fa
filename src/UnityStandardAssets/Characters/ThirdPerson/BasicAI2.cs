/*
 * Controls one enemy with a health bar and a coroutine state loop. FSM plays a clip each frame for
 * the current state. A trigger hit tagged Fire lowers the bar by Enemyhealth and hides the
 * projectile. When the bar reaches 0, Update sets the state to NONE, zeroes the speeds, destroys
 * cubee and raises the static deathbool. Complete then counts the kill, clears deathbool, shows R2
 * and destroys the enemy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class BasicAI2 : MonoBehaviour
    {

        /// <summary>
        /// This is static, so it counts kills across all instances and scenes until the domain
        /// reloads.
        /// </summary>
        public static int counter;
        public float patrolspeed = 0.5f;
        public float chasespeed = 1f;

        public float range = 20f;
        public float Enemyhealth;
        public Image EnemyHealth;
        public GameObject Gameover;
        public GameObject GameComplete;
        public GameObject EnmyDestroy;

        public GameObject cubee;
        private bool living;
        private bool dying;

        public GameObject R2;

        /// <summary>
        /// These states select which clip FSM plays. PETROL maps to Patrol, which does nothing.
        /// </summary>
        public enum State
        {
            PETROL = 0,
            CHASE = 1,
            IDLE = 2,
            NONE
        }

        public State state;
        public bool alive;

        /// <summary>
        /// This is static, so every instance and other scripts see the same flag. NewShoot stops
        /// firing while it is set. Start here and Complete clear it.
        /// </summary>
        public static bool deathbool;
        void Start()
        {

            EnemyHealth.fillAmount = 1;
            
            deathbool = false;

            living = true;
            dying = false;
            StartCoroutine("FSM");
        }

        void Update()
        {

            // Because fillAmount is clamped at 0, any damage past the last point lands exactly on
            // 0. This branch then reruns every frame until the object is destroyed.
            if (EnemyHealth.fillAmount == 0)
            {
                gameObject.GetComponent<Animation>().Play("death");
                gameObject.GetComponent<Animation>().Stop("idle");
                gameObject.GetComponent<Animation>().Stop("run");
                state = State.NONE;
                deathbool = true;
                dying = true;
                Destroy(cubee);
                living = false;
                chasespeed = 0;
                patrolspeed = 0;
                // One Complete is started per frame. The first to finish destroys the object,
                // which ends the later ones while they are still waiting, so the counters rise
                // once.
                StartCoroutine("Complete");
            }

        }
        IEnumerator Complete()
        {
            yield return new WaitForSeconds(3f);
            dying = false;
            living = true;
            counter++;
            // This adds to the shared enemy count on Genral, besides the static counter here.
            Genral.Enemycounter++;
            deathbool = false;
            R2.SetActive(true);
            Destroy(this.gameObject);
            StopCoroutine("Complete");
        }
        IEnumerator Fail()
        {
            yield return new WaitForSeconds(3f);

            ConsoliAds.Instance.ShowInterstitial(3);
            Gameover.SetActive(true);
            AudioListener.pause=true;
            Time.timeScale = 0f;
            StopCoroutine("Fail");
        }
        /// <summary>
        /// Started by Start; runs only while alive is true.
        /// </summary>
        IEnumerator FSM()
        {
            while (alive)
            {
                switch (state)
                {
                    case State.PETROL:
                        Patrol();
                        break;
                    case State.CHASE:
                        Chase();
                        break;
                    case State.IDLE:
                        Idle();
                        break;

                    // Update sets NONE on death, so FSM replays the death clip each frame from
                    // then on.
                    case State.NONE:
                        None();
                        break;
                }
                yield return null;
            }
        }

        void None()
        {
            gameObject.GetComponent<Animation>().Play("death");
            gameObject.GetComponent<Animation>().Stop("idle");
            gameObject.GetComponent<Animation>().Stop("run");
        }
        void Patrol()
        {
        }

        void Chase()
        {
            gameObject.GetComponent<Animation>().Play("run");
        }
        void Idle()
        {
            gameObject.GetComponent<Animation>().Play("idle");
        }

        void OnTriggerEnter(Collider col)
        {
            if (col.gameObject.tag == "Fire")
            {
                // This is the fraction of the bar each hit removes. For example, 0.25 empties it
                // on the fourth Fire hit.
                EnemyHealth.fillAmount -= Enemyhealth;
                // The projectile is deactivated rather than destroyed, so it stops causing hits
                // and disappears from the scene.
                col.gameObject.SetActive(false);
            }
        }

    }
}
