using UnityEngine;

/// <summary>
/// Shell that, on touching any trigger, pushes rigidbodies on m_TankMask within m_ExplosionRadius
/// and then removes itself.
/// </summary>
public class ShellExplosion : MonoBehaviour
{
    public LayerMask m_TankMask;                        
    public ParticleSystem m_ExplosionParticles;         
    public AudioSource m_ExplosionAudio;
    public AudioSource m_ShootingAudio;
    public float m_MaxDamage = 100f;                    
    public float m_ExplosionForce = 1000f;              
    public float m_MaxLifeTime = 2f;                    
    public float m_ExplosionRadius = 5f;                



    private void Start ()
    {
    }


    private void OnTriggerEnter (Collider other)
    {
        // Collect all the colliders in a sphere from the shell's current position to a radius of the explosion radius.
        Collider[] colliders = Physics.OverlapSphere (transform.position, m_ExplosionRadius, m_TankMask);
		

        // Go through all the colliders...
        for (int i = 0; i < colliders.Length; i++)
        {
            // ... and find their rigidbody.
            Rigidbody targetRigidbody = colliders[i].GetComponent<Rigidbody>();
			
            // If they don't have a rigidbody, go on to the next collider.
            if (!targetRigidbody)
                continue;
			

            // Add an explosion force.
            targetRigidbody.AddExplosionForce(m_ExplosionForce, transform.position, m_ExplosionRadius);
			

            // Calculate the amount of damage the target should take based on it's distance from the shell.
            float damage = CalculateDamage(targetRigidbody.position);
        }

        // Particles are removed after their own duration rather than together with the shell.
        Destroy (m_ExplosionParticles.gameObject, m_ExplosionParticles.duration);

		

        // Destroy the shell.
        Destroy (gameObject);
		// Destroy is deferred to the end of the frame, so this check still runs after the shell is
		// marked for removal.
		if(other.gameObject.GetComponent<Collider>().tag == "Cool")
		{
			m_ShootingAudio.Play();
			
			Destroy (other.gameObject);
		}

    }


    /// <summary>
    /// Linear falloff: with radius 5 and max damage 100, a target 2 units away gets (5 - 2) / 5 *
    /// 100 = 60; at 5 or beyond it gets 0.
    /// </summary>
    private float CalculateDamage(Vector3 targetPosition)
    {
        // Create a vector from the shell to the target.
        Vector3 explosionToTarget = targetPosition - transform.position;

        // Calculate the distance from the shell to the target.
        float explosionDistance = explosionToTarget.magnitude;

        // Calculate the proportion of the maximum distance (the explosionRadius) the target is away.
        float relativeDistance = (m_ExplosionRadius - explosionDistance) / m_ExplosionRadius;

        // Calculate damage as this proportion of the maximum possible damage.
        float damage = relativeDistance * m_MaxDamage;

        // Make sure that the minimum damage is always 0.
        damage = Mathf.Max(0f, damage);

        return damage;
    }
}
