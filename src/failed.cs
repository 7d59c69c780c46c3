/*
 * Fails the run when this object hits a "fail"-tagged object: it slows time, mutes audio, shows
 * fire, and queues the game-over panel and the car camera and controller shutdown.
 */
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;

public class failed : MonoBehaviour {
	public GameObject GameOver;
	public GameObject GamePlay;
	public GameObject fireexplotion;
	public static bool istrigger=true;


	void Start () {
	}

	void ShowPanelFailedAds()
	{
	}

	void FailedMission() {
		istrigger = false;
		GameOver.SetActive (true);

	}

	void Gameplayes() {
		GamePlay.SetActive (false);
	}

	void TimeScale1() {
		Time.timeScale = 0f;
	}
	void OnCollisionEnter(Collision col){
		print ("activate : " +col.gameObject.tag);
		if(col.gameObject.tag=="fail")
        {
			istrigger = false;
			Time.timeScale = 0.3f;
			Invoke ("ShowPanelFailedAds", 0.02f);
			Invoke ("FailedMission", 0.03f);
			AudioListener.volume = 0f;
			// Invoke delays run on scaled time, so at 0.3 this 0.2 s delay lasts about 0.67 real
			// seconds.
			Invoke ("StopRCCCarCamera",.2f);
			Invoke ("StopRCCCarControllerV2",.4f);
			Invoke ("ShowFire",.0f);

		}

	}
	void ShowFire() {
		fireexplotion.SetActive (true);
	}
	void StopRCCCarCamera() {
		RCCCarCamera.instance.enabled = false;
	}

	void StopRCCCarControllerV2() {
		RCCCarControllerV2.instance.enabled = false;
	}
}
