/*
 * Moves an orthographic camera by touch: one finger pans, two fingers pan, rotate and zoom
 * together. The two nullable slots hold last frame's touches and the mode: both null for no touch,
 * first only for a drag, both for a pinch.
 */
using UnityEngine;

public class TouchCamera : MonoBehaviour
{
    
    Vector2 oldTouchVector;
    float oldTouchDistance;
    Vector2?[] oldTouchPositions = {
        null,
        null
    };
    void Update()
    {
        if (Input.touchCount == 0) {
            oldTouchPositions [0] = oldTouchPositions [1] = null;
        } else if (Input.touchCount == 1) {
            // A new single touch, or one left over from a pinch, only records its start point, so
            // the camera does not jump.
            if (oldTouchPositions [0] == null || oldTouchPositions [1] != null) {
                oldTouchPositions [0] = Input.GetTouch (0).position;
                oldTouchPositions [1] = null;
            } else {
                Vector2 newTouchPosition = Input.GetTouch (0).position;
                // Pixels become world units here. With orthographicSize 5 and a 1000 pixel high
                // view, a 100 pixel drag moves the camera 1 unit against the finger.
                transform.position += transform.TransformDirection ((Vector3)((oldTouchPositions [0] - newTouchPosition) * GetComponent<Camera> ().orthographicSize / GetComponent<Camera> ().pixelHeight * 2f));
                oldTouchPositions [0] = newTouchPosition;
            }
        } else {
            if (oldTouchPositions [1] == null) {
                oldTouchPositions [0] = Input.GetTouch (0).position;
                oldTouchPositions [1] = Input.GetTouch (1).position;
                oldTouchVector = (Vector2)(oldTouchPositions [0] - oldTouchPositions [1]);
                oldTouchDistance = oldTouchVector.magnitude;
            } else {
                Vector2 screen = new Vector2 (GetComponent<Camera> ().pixelWidth, GetComponent<Camera> ().pixelHeight);
                
                Vector2[] newTouchPositions = {
                    Input.GetTouch (0).position,
                    Input.GetTouch (1).position
                };
                Vector2 newTouchVector = newTouchPositions [0] - newTouchPositions [1];
                float newTouchDistance = newTouchVector.magnitude;
                // The old finger midpoint is added before the zoom and the new one subtracted
                // after it, so the world point under the fingers stays put.
                transform.position += transform.TransformDirection ((Vector2)(oldTouchPositions [0] + oldTouchPositions [1] - screen) * GetComponent<Camera> ().orthographicSize / screen.y);
                
                // The cross product divided by both lengths is the sine of the turn; the clamp
                // guards rounding, and dividing by 0.0174532925 gives degrees.
                transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, (Mathf.Asin (Mathf.Clamp ((oldTouchVector.y * newTouchVector.x - oldTouchVector.x * newTouchVector.y) / oldTouchDistance / newTouchDistance, -1f, 1f)) / 0.0174532925F)));
                
                // Spreading the fingers from 100 to 200 pixels halves orthographicSize.
                GetComponent<Camera> ().orthographicSize *= oldTouchDistance / newTouchDistance;
                transform.position -= transform.TransformDirection ((newTouchPositions [0] + newTouchPositions [1] - screen) * GetComponent<Camera> ().orthographicSize / screen.y);
                oldTouchPositions [0] = newTouchPositions [0];
                oldTouchPositions [1] = newTouchPositions [1];
                oldTouchVector = newTouchVector;
                oldTouchDistance = newTouchDistance;
            }
        }
    }
}
