using UnityEngine;
using System.Collections.Generic;

public class RCCAIWaypointsContainer : MonoBehaviour
{
    public List<Transform> waypoints = new List<Transform>();

    /// <summary>
    /// Each waypoint gets a 2-unit solid sphere and a 20-unit wire sphere; green lines join the
    /// points in list order.
    /// </summary>
    void OnDrawGizmos()
    {
        for (int i = 0; i < waypoints.Count; i++)
        {
            if (!waypoints[i]) continue;
            Gizmos.color = new Color(0, 1, 1, .3f);
            Gizmos.DrawSphere(waypoints[i].transform.position, 2f);
            Gizmos.DrawWireSphere(waypoints[i].transform.position, 20);

            // A missing point is skipped. No connecting line leaves the last point, or a point whose
            // neighbour is missing.
            if (i < waypoints.Count - 1 && waypoints[i] && waypoints[i + 1] && waypoints.Count > 0)
            {
                Gizmos.color = Color.green;
                if (i < waypoints.Count - 1)
                {
                    Gizmos.DrawLine(waypoints[i].position, waypoints[i + 1].position);
                }
                // True for some i only with three or more waypoints; it draws the closing line
                // from last back to first when both are there.
                if (i < waypoints.Count - 2 && waypoints[0] && waypoints[waypoints.Count - 1])
                {
                    Gizmos.DrawLine(waypoints[waypoints.Count - 1].position, waypoints[0].position);
                }
            }
        }
    }
}
