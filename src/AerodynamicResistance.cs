/*
 * Applies a per-axis quadratic drag force each physics step, computed in the body's local frame
 * and converted back to world space.
 */
using UnityEngine;

public class AerodynamicResistance : MonoBehaviour
{
    public Vector3 coefficients = new Vector3(3.0f, 4.0f, 0.5f);
    void FixedUpdate()
    {
        Vector3 localVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);

        Vector3 speed = new Vector3(Mathf.Abs(localVelocity.x), Mathf.Abs(localVelocity.y), Mathf.Abs(localVelocity.z));

        // Multiplying v by |v| keeps the sign. For example, a local z speed of 10 with coefficient
        // 0.5 gives -100.
        Vector3 localDragForce = Vector3.Scale(Vector3.Scale(localVelocity, speed), -2.0f * coefficients);
        GetComponent<Rigidbody>().AddForce(transform.TransformDirection(localDragForce));
    }
}
