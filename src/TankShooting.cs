using UnityEngine;
using UnityEngine.UI;

public class TankShooting : MonoBehaviour
{
    public int            m_PlayerNumber = 1;              
    public Rigidbody      m_Shell;                         
  
    public Transform      m_FireTransform;                 
    
    public AudioSource    m_ShootingAudio;                
    public AudioClip      m_FireClip;   

    GameObject Bulletss;        
    private string        m_FireButton;                    
    private float         m_CurrentLaunchForce;            
    public float          m_MinLaunchForce = 15f;          
    public float          m_MaxLaunchForce = 30f;          
    public float          m_MaxChargeTime = 0.75f;         
    private float         m_ChargeSpeed;                   
    private bool          m_Fired;

    public GameObject ExplosionGameObject;
	public ParticleSystem m_ExplosionParticles; 

    private Rigidbody shellInstance;
    int count=1;

	public GameObject canvassound;
	public static bool whengameover;
	/// <summary>
	/// Cancels every repeat started by Fire and Fire2 and leaves the label hidden.
	/// </summary>
	public void Fireee()
	{
		CancelInvoke ("Firing");
		
		CancelInvoke ("FlashLabel");
		CancelInvoke ("Firing2");
		
		CancelInvoke ("FlashLabel2");
		
		canvassound.SetActive (false);
	}

    

    private void OnEnable()
    {
        m_CurrentLaunchForce = m_MinLaunchForce;
    }


    private void Start()
    {	
		
		// Static and shared by every TankShooting, so any instance starting resets it for all.
		whengameover = false;
        // Requires an object named BulletsPrefabs in the scene when Start runs.
        Bulletss = GameObject.Find("BulletsPrefabs");
        m_FireButton = "Fire" + m_PlayerNumber;
        // Force gained per second of charge: (30 - 15) / 0.75 = 20 with the defaults, so
        // m_MaxChargeTime must not be zero.
        m_ChargeSpeed = (m_MaxLaunchForce - m_MinLaunchForce) / m_MaxChargeTime;
    }



	void Firing ()
	{
		if(!whengameover)
		{
			m_Fired = true;
			
			// Create an instance of the shell and store a reference to it's rigidbody.
			shellInstance = Instantiate (m_Shell, m_FireTransform.position, m_FireTransform.rotation);
			
			// Set the shell's velocity to the launch force in the fire position's forward direction.
			shellInstance.velocity = m_CurrentLaunchForce * m_FireTransform.forward; 
			
			// Reset the launch force.  This is a precaution in case of missing button events.
			m_CurrentLaunchForce = m_MinLaunchForce;
			
			shellInstance.transform.parent = Bulletss.transform;
			
		}
	}
	
	void Firing2 ()
	{
		if(!whengameover)
		{
			m_Fired = true;
			
			// Create an instance of the shell and store a reference to it's rigidbody.
			shellInstance = Instantiate (m_Shell, m_FireTransform.position, m_FireTransform.rotation);
			
			// Set the shell's velocity to the launch force in the fire position's forward direction.
			shellInstance.velocity = m_CurrentLaunchForce * m_FireTransform.forward; 
			
			// Reset the launch force.  This is a precaution in case of missing button events.
			m_CurrentLaunchForce = m_MinLaunchForce;
			
			shellInstance.transform.parent = Bulletss.transform;
			
		}
	}

	public void Fire()
	{
		if(!whengameover)
		{	InvokeRepeating("Firing", 0.1f, 0.1f); 
			
			InvokeRepeating("FlashLabel", 0.1f, 0.1f); 
		}
	}
	/// <summary>
	/// Toggling every 0.1 s gives a full on/off cycle every 0.2 s, five blinks per second.
	/// </summary>
	void FlashLabel ()
	{
		if(!whengameover)
		{
			if(canvassound.activeInHierarchy)
			{
				canvassound.SetActive(false);
			}
			else
			{
				canvassound.SetActive(true);
			}
		}
	}


	public void Fire2()
	{
		if(!whengameover)
		{
			InvokeRepeating("Firing2", 0.1f, 0.1f); 
			
			InvokeRepeating("FlashLabel2", 0.1f, 0.1f); 
		}
	}
	void FlashLabel2 ()
	{
		if(!whengameover)
		{
			if(canvassound.activeInHierarchy)
			{
				canvassound.SetActive(false);
			}
			else
			{
				canvassound.SetActive(true);
			}
		}
	}
	void Update()
	{
		// Keeps the label hidden once play ends; the repeats still run but do nothing while the
		// flag is set.
		if(whengameover)
		{
			canvassound.SetActive(false);
		}
	}


	
}
