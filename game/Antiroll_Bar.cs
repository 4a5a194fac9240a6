/*
 * Acts as an anti-roll bar between two WheelColliders: each physics step it compares how far their
 * suspensions are extended and pushes the two wheel positions in opposite directions on this
 * object's Rigidbody.
 */
using System;
using UnityEngine;

[Serializable]
public class Antiroll_Bar : MonoBehaviour
{
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll;

    public Antiroll_Bar()
    {
        AntiRoll = 5000f;
    }


    public virtual void Update()
    {
    }


    public virtual void FixedUpdate()
    {
        WheelHit hit;
        var travelL = 1f;
        var travelR = 1f;
        var groundedL = WheelL.GetGroundHit(out hit);
        // Travel is the extension as a fraction of suspensionDistance, where 0 is fully compressed
        // and 1 fully extended; a wheel off the ground keeps 1.
        if (groundedL)
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
        var groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR)
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
        // For example, travels 0.2 and 0.6 with AntiRoll 5000 give -2000, so the left wheel gets
        // +2000 along its up axis and the right wheel -2000; only grounded wheels receive a force.
        var antiRollForce = (travelL - travelR) * AntiRoll;
        if (groundedL)
            GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        if (groundedR)
            GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
    }
}
