/*
 * Switches which of four marker objects is active as this object enters triggers tagged
 * "finishTouch1" and then "finishTouch2", one step per trigger.
 */
using UnityEngine;

public class FinishScript : MonoBehaviour {
	public GameObject TrigrHit1;
	public GameObject TrigrHit2;
	public GameObject TrigrHit3;
	public GameObject TrigrHit4;



      void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "finishTouch1")
		{
			TrigrHit1.SetActive(false);
			TrigrHit2.SetActive(true);
			TrigrHit3.SetActive(false);
			TrigrHit4.SetActive(false);
		}
		// TrigrHit4 keeps whatever state it already had.
		if (col.gameObject.tag == "finishTouch2")
		{
			TrigrHit1.SetActive(false);
			TrigrHit2.SetActive(false);
			TrigrHit3.SetActive(true);
		}

	}
		
}
