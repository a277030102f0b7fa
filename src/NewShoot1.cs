/*
 * Drives an enemy gunner. Each frame it takes its target from the array at index
 * MainmenuScript.LionVsTigerINT. Within 30 units it plays the shoott clip and sets chalao.
 * Otherwise it plays idle and clears chalao. While chalao is set, a Sho coroutine shows the muzzle
 * object and waits, then Fire spawns a bullet rigidbody, pushes it forward and parents it under
 * the EnemyBullet object found at Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

public class NewShoot1 : MonoBehaviour
{
    public Rigidbody prefabBullet;
    public float shootForce;
    public Transform shootPosition;
    public GameObject ExplotionPostion;
    /// <summary>
    /// Each instance has its own flag, unlike NewShoot's static one.
    /// </summary>
    public bool chalao;
    GameObject EnemyBullet;

    public Transform Targetplayer;
    public GameObject[] target;

    // Use this for initialization
    void Start()
    {
        EnemyBullet = GameObject.Find("EnemyBullet");
        Targetplayer = target[MainmenuScript.LionVsTigerINT].transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Reading the index each frame means a change of selection retargets the gunner at once.
        Targetplayer = target[MainmenuScript.LionVsTigerINT].transform;


        // This checks last frame's flag, because the range test below runs after it, so firing
        // starts one frame after the target comes in range.
        if (chalao)
        {
            StartCoroutine("Sho");
        }
        float dist = Vector3.Distance(gameObject.transform.position, Targetplayer.position);
        if (dist <= 30)
        {
            chalao = true;
            gameObject.GetComponent<Animation>().Play("shoott");
        }
       
        else
        {
            gameObject.GetComponent<Animation>().Play("idle");
            chalao = false;
        }
    }
    IEnumerator Sho()
    {
        ExplotionPostion.SetActive(true);
        // Longer muzzle delay than NewShoot; as there, the first Sho to fire stops the rest.
        yield return new WaitForSeconds(0.5f);
        Fire();
        StopCoroutine("Sho");
    }

    void Fire()
    {
        ExplotionPostion.SetActive(false);
        Rigidbody shootClone = Instantiate(prefabBullet, shootPosition.position, shootPosition.rotation);
        shootClone.AddForce(shootPosition.forward * shootForce);
        // The bullet is parented under EnemyBullet. Start must have found that object, or this
        // line fails.
        shootClone.transform.parent = EnemyBullet.transform;
     
    }
}
