/*
 * Startcount turns off steering-wheel control on the player's car controller.
 */
using UnityEngine;

public class Numbersfade : MonoBehaviour {
	


	public void Startcount()
	{
		GameDesign.Instance.Player.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;


	}
}
