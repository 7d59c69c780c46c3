/*
 * Marks a zone with a speed value, 50 unless set otherwise.
 */
using UnityEngine;

public class RCCAIBrakeZone : MonoBehaviour {

    public float targetSpeed = 50f;

}
