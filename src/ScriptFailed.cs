/*
 * Entering a FailedTouch1 trigger shows only TrigrHit2. FailedTouch2 hides the first two and shows
 * TrigrHit3, leaving TrigrHit4 as it was.
 */
using UnityEngine;

public class ScriptFailed : MonoBehaviour 
{
	public GameObject TrigrHit1, TrigrHit2, TrigrHit3, TrigrHit4;

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "FailedTouch1")
		{
			TrigrHit1.SetActive(false);
			TrigrHit2.SetActive(true);
			TrigrHit3.SetActive(false);
			TrigrHit4.SetActive(false);
		}
		if(col.gameObject.tag == "FailedTouch2")
		{
			TrigrHit1.SetActive(false);
			TrigrHit2.SetActive(false);
			TrigrHit3.SetActive(true);
		}
	}

}
