/*
 * Fails the run when this object hits a "roadColider"-tagged object: it clears the shared static
 * flag, slows time to 0.7, mutes audio and queues the game-over panel and the car camera and
 * controller shutdown.
 */
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;

public class logs_Collide : MonoBehaviour {
	public GameObject GameOver;
	public GameObject GamePlay;
	public static bool istrigger=true;

	void Start () {
	}

	void ShowPanelFailedAds()
	{
	}

	void FailedMission() {
		GameOver.SetActive (true);

	}

	void Gameplayes() {
		GamePlay.SetActive (false);
	}

	void TimeScale1() {
		Time.timeScale = 0f;
	}
	void StopRCCCarCamera() {
		RCCCarCamera.instance.enabled = false;
	}
	void StopRCCCarControllerV2() {
		RCCCarControllerV2.instance.enabled = false;
	}

	void Update () {
	}

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="roadColider")
		{
			istrigger = false;
			Debug.Log("roadcollide");
			// Invoke uses scaled time, so at 0.7 this 0.08 s delay takes about 0.11 real seconds.
			Invoke ("FailedMission", 0.08f);
			Invoke ("ShowPanelFailedAds", 0.02f);
			Time.timeScale = 0.7f;
			AudioListener.volume = 0f;
			Invoke ("StopRCCCarCamera",.2f);
			Invoke ("StopRCCCarControllerV2",.4f);

		}

	}

}
