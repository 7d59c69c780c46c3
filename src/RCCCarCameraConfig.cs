/*
 * When enabled, copies its distance and height to the RCCCarCamera on the main camera. It does
 * nothing when there is no main camera or no such component.
 */
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour
{
    public float distance = 10f;
    public float height = 5f;

    void OnEnable()
    {
        Camera c = Camera.main;

        if (!c)
        {
            return;
        }

        if (c.GetComponent<RCCCarCamera>())
        {
            c.GetComponent<RCCCarCamera>().distance = distance;
            c.GetComponent<RCCCarCamera>().height = height;
        }
    }
}
