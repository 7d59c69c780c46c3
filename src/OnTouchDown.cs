/*
 * Sends OnMouseDown to whatever a new touch hits with a raycast from the main camera, so
 * mouse-click handlers also work on touch screens.
 */
using UnityEngine;

public class OnTouchDown : MonoBehaviour
{
	void Update ()
	{
		RaycastHit hit; 
		hit = new RaycastHit ();  
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase.Equals(TouchPhase.Began))
			{
				// Construct a ray from the current touch coordinates
				Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (i).position);
				if (Physics.Raycast (ray, out hit))
				{
					// DontRequireReceiver lets hits on objects without an OnMouseDown handler pass
					// silently.
					hit.transform.gameObject.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
					Debug.Log ("Hello", gameObject);
				}
			}
		}
	}
}
