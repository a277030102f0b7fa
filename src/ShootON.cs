using UnityEngine;

/// <summary>
/// Switches enemy firing on while a "Player"-tagged collider is inside this trigger.
/// </summary>
public class ShootON : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Static, so every shooter reading it is affected.
            NewShoot.chalao = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            NewShoot.chalao = false;
        }
    }
}
