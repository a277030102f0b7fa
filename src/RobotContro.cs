/*
 * Serves as the button handler for a robot's punch and kick. PunchDown and KickDown play the
 * matching clip, hide that button and set the static PuchON flag. Punch and Kick show the button
 * again.
 */
using UnityEngine;

public class RobotContro : MonoBehaviour {

    public GameObject robot;

    /// <summary>
    /// This is static, so every instance shares it. Only the Down handlers set it, and only to
    /// true.
    /// </summary>
    public static bool PuchON;

    public GameObject punch;
    public GameObject kick;
    // Use this for initialization
    void Start () {
		
	}

    // Update is called once per frame
    void Update()
    {

    }
    public void PunchDown()
    {
            robot.GetComponent<Animation>().Play("Punch");
            punch.SetActive(false);
            PuchON = true;

    }

    public void KickDown()
    {
            kick.SetActive(false);
            PuchON = true;

            robot.GetComponent<Animation>().Play("Kick");
    }

    /// <summary>
    /// This only shows the button again. It does not clear PuchON.
    /// </summary>
    public void Punch()
    {
        
            punch.SetActive(true);
        
          
    }

    public void Kick()
    {
        
            kick.SetActive(true);
       
    }
}
