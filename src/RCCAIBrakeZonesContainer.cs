/*
 * Keeps a list of brake zone transforms and, in the Scene view, draws each one's BoxCollider as a
 * quarter-opaque red box in that zone's local space.
 */
using UnityEngine;
using System.Collections.Generic;

public class RCCAIBrakeZonesContainer : MonoBehaviour
{
    public List<Transform> brakeZones = new List<Transform>();

    void OnDrawGizmos()
    {
        for (int i = 0; i < brakeZones.Count; i++)
        {
            Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
            Gizmos.color = new Color(1, 0, 0, .25f);
            Vector3 size = brakeZones[i].GetComponent<BoxCollider>().size;
            Gizmos.DrawCube(Vector3.zero, size);
        }
    }
}
