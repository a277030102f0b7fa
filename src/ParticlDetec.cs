/*
 * Each frame, this pushes every rigidbody within radius away from the object's position with force
 * power and an upward modifier of 3. A body with several colliders in range is pushed once per
 * collider.
 */
using UnityEngine;

public class ParticlDetec : MonoBehaviour {


    public float radius = 5.0f;
    public float power = 10.0f;

    // Update is called once per frame
    void Update () {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);

        foreach (Collider hit in colliders)
        {
            Rigidbody rb = hit.GetComponent<Rigidbody>();

            if (rb != null)
                rb.AddExplosionForce(power, explosionPos, radius, 3.0f);
        }
    }
}
