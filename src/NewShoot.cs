using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;

/// <summary>
/// Fires at the chosen player while within 50 units and no enemy is dying.
/// </summary>
public class NewShoot : MonoBehaviour
{
    public Rigidbody prefabBullet;
    public float shootForce;
    public Transform shootPosition;
    public GameObject ExplotionPostion;
 

    public static bool chalao;

    GameObject EnemyBullet;

    public Transform Targetplayer;
    public GameObject[] target;
    // Use this for initialization
    void Start()
    {
        EnemyBullet = GameObject.Find("EnemyBullet");
        // LionVsTigerINT indexes target, so target needs an entry for every value it can take.
        Targetplayer = target[MainmenuScript.LionVsTigerINT].transform;
        BasicAI2.deathbool=false;
    }

    // Update is called once per frame
    void Update()
    {
        Targetplayer = target[MainmenuScript.LionVsTigerINT].transform;

        // Uses last frame's chalao, so firing starts one frame after the distance check.
        if (chalao)
        {
            // A new Sho starts every frame in range; the first to fire stops the rest, so one shot
            // leaves about every 0.3 s.
            StartCoroutine("Sho");
        }
        float dist = Vector3.Distance(gameObject.transform.position, Targetplayer.position);
        if (dist <= 50 && !BasicAI2.deathbool)
        {
            chalao = true;
        }
       
        else
        {
            chalao = false;
        }
      
    }
    IEnumerator Sho()
    {
        ExplotionPostion.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        Fire();
        StopCoroutine("Sho");
    }

    void Fire()
    {
        ExplotionPostion.SetActive(false);
        Rigidbody shootClone = Instantiate(prefabBullet, shootPosition.position, shootPosition.rotation);
        shootClone.AddForce(shootPosition.forward * shootForce);
        // Parenting under EnemyBullet keeps bullets grouped; Start throws later if that object is
        // missing.
        shootClone.transform.parent = EnemyBullet.transform;

    }
}
