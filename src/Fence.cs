/*
 * Once an impact is strong enough, this object becomes a loose physics body with a set mass.
 */
using UnityEngine;

public class Fence : MonoBehaviour
{
    public float MinImpactForce = 1f;
    public float MassOfFinalObject = 200f;
    float force;
    Rigidbody body;

    void OnCollisionEnter(Collision collision)
    {
        // Impact is relative speed times the other body's mass; speed 2 against mass 1 gives 2,
        // which is above the default 1.
        force = collision.relativeVelocity.magnitude * collision.gameObject.GetComponent<Rigidbody>().mass;
        if (force > MinImpactForce)
        {
            body = gameObject.AddComponent<Rigidbody>();
            body.mass = MassOfFinalObject;
            // Removing the script means the body is added only once.
            Destroy(this);
        }
    }
}
