/*
 * Each physics step, turns the compression difference between two wheels into equal and opposite
 * suspension forces on them.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
    public Wheel wheel1;
    public Wheel wheel2;
    public float coefficient = 10000.0f;

    void FixedUpdate()
    {
        float suspensionForce = (wheel1.compression - wheel2.compression) * coefficient;

        wheel1.suspensionForceInput = suspensionForce;
        wheel2.suspensionForceInput = -suspensionForce;
    }
}
