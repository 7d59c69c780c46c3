/*
 * Tracks collision damage to the player's vehicle and drives mission feedback from the tag of
 * whatever it hits. Traffic, Forklift and Forklift2 hits spawn an explosion at a preset transform
 * and subtract damage from max_health, which serves as the current health; the first two also hide
 * a target and switch which of three number objects is shown. The free and wrongepaths tags flip
 * two groups of hint objects in opposite directions. Tracter and EnviroDestroy hits end the
 * mission: they slow time and mute audio, then delayed calls show fire and the game-over panel and
 * disable the car camera and controller.
 */
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;

public class player_health : MonoBehaviour {
	

	public Slider health_slider;
	/// <summary>
	/// Starting value and current health at once; each damaging hit lowers it and the slider reads
	/// it.
	/// </summary>
	public float max_health = 100f;
	/// <summary>
	/// Subtracted once per damaging hit: from 100, three hits give 65, 30, then -5.
	/// </summary>
	public float damage = 35f;

	public GameObject GameOver;
	public GameObject Explosion;
	public GameObject CarDestroy;
	public GameObject BulldozerDestroy;  
	public GameObject BuggyDestroy;
	public GameObject BuggyDestroy2;
	public GameObject ForkliftDestroy;
	public GameObject Forklift2Destroy;
	public GameObject truckfrontDestroy;
	public GameObject trailerDestroy;
	public GameObject SportsCarDestroy;
	public GameObject TrackterDestroy;
	public GameObject BusDestroy;
	public GameObject EnvironmentDestroy1;
	public GameObject EnvironmentDestroy2;
	public GameObject EnvironmentDestroy3;
	public GameObject EnvironmentDestroy4;
	public GameObject EnvironmentDestroy5;
	public GameObject Environment;
	public GameObject fireexplotion;
	public GameObject SportsCube1;
	public GameObject SportsCube2;
	public GameObject GamePlay;
	public GameObject Wrongtxt;
	public GameObject freetxt1;
	public GameObject freetxt2;
	public GameObject freetxt3;
	public GameObject freetxt4;
	public GameObject stop;
	public GameObject freetxt5;
	public GameObject HealthRefill;
	public Transform CarColide;
	public Transform BulldozerColide;
	public Transform BuggyColide;
	public Transform Buggy2Colide;
	public Transform ForkliftColide;
	public Transform Forklift2Colide;
	public Transform SportsCarColide;
	public Transform TrackterColide;
	public Transform BusColide;
	public GameObject Number1;
	public GameObject Number2;
	public GameObject Number3;
	public GameObject cubetxt1;
	public GameObject cubetxt2;
	public GameObject cubetxt3;
	public GameObject cubetxt4;
	public GameObject cubetxt5;
	public GameObject finishDestroy;
	/// <summary>
	/// Static, so all instances share it; the failure paths and FailedMission set it to false.
	/// </summary>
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
	void StopRCCCarCamera() {
		RCCCarCamera.instance.enabled = false;
	}
	void StopRCCCarControllerV2() {
		RCCCarControllerV2.instance.enabled = false;
	}

	void ShowFire()
	{
		
		fireexplotion.SetActive (true);
	}
	/// <summary>
	/// Tags are checked in order and only the first match runs; "environment" and "Buggy2" hits do
	/// nothing. The health slider then shows the health left while it is above 0.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "environment") {
		}
		else if(col.gameObject.tag=="traffic")
		{
			// The explosion spawns at the assigned CarColide transform, not at the contact point.
			Instantiate (Explosion, CarColide.position,Quaternion.identity);
			// No lower bound is applied here, so health can go below zero.
			max_health -= damage;
			CarDestroy.SetActive (false);
			Number1.SetActive (false);
			Number2.SetActive (true);
			Number3.SetActive (false);
		}else if (col.gameObject.tag == "free") {
			Wrongtxt.SetActive (false);
			freetxt1.SetActive (false);
			freetxt2.SetActive (false);
			freetxt3.SetActive (false);
			freetxt4.SetActive (false);
			freetxt5.SetActive (false);
			cubetxt1.SetActive (true);
			cubetxt2.SetActive (true);
			cubetxt3.SetActive (true);
			cubetxt4.SetActive (true);
			cubetxt5.SetActive (true);
		}else if (col.gameObject.tag == "wrongepaths") {
			Wrongtxt.SetActive (true);
			freetxt1.SetActive (true);
			freetxt2.SetActive (true);
			freetxt3.SetActive (true);
			freetxt4.SetActive (true);
			freetxt5.SetActive (true);
			cubetxt1.SetActive (false);
			cubetxt2.SetActive (false);
			cubetxt3.SetActive (false);
			cubetxt4.SetActive (false);
			cubetxt5.SetActive (false);
		}
		else if( col.gameObject.tag == "Buggy2")
		{
		}else if(col.gameObject.tag=="Forklift")
		{
			
			Instantiate (Explosion, ForkliftColide.position,Quaternion.identity);
			max_health -= damage;
			ForkliftDestroy.SetActive (false);
			Number1.SetActive (true);
			Number2.SetActive (false);
			Number3.SetActive (false);
		}else if(col.gameObject.tag=="Forklift2")
		{
			
			// Unlike the other damaging tags, this one changes no objects besides the spawned
			// explosion and health.
			Instantiate (Explosion, Forklift2Colide.position,Quaternion.identity);
			max_health -= damage;
		
		}else if(col.gameObject.tag=="Sport")
		{
			SportsCube2.SetActive (false); 

		}else if(col.gameObject.tag=="Tracter")
		{
			// Time is slowed before the calls are queued, so their delays stretch in real time:
			// 0.2 s at 0.4 lasts 0.5 s.
			istrigger = false;
			
			Time.timeScale = 0.4f;
			Invoke ("ShowPanelFailedAds", 0.02f);
			Invoke ("FailedMission", 0.03f);
			AudioListener.volume = 0f;
			Invoke ("StopRCCCarCamera",.2f);
			Invoke ("StopRCCCarControllerV2",.4f);
			Invoke ("ShowFire",-.4f);
		}else if(col.gameObject.tag=="bus")
		{
			Instantiate (Explosion, BusColide.position,Quaternion.identity);
		}else if (col.gameObject.tag == "EnviroDestroy") {
			istrigger = false;
			stop.SetActive (true);
			 EnvironmentDestroy2.SetActive (false);
			// At 0.1 the queued 0.4 s controller shutdown takes about 4 real seconds.
			Time.timeScale = 0.1f;
			Invoke ("ShowPanelFailedAds", 0.02f);
			Invoke ("FailedMission", 0.03f);
			AudioListener.volume = 0f;
			Invoke ("StopRCCCarCamera",.2f);
			Invoke ("StopRCCCarControllerV2",.4f);
			Invoke ("ShowFire",-.4f);
		}
		// With the defaults, the third hit drops health to -5, so the slider is not updated and
		// keeps showing 30.
		if(max_health>0)
		{
			// Unity's object check is false when the slider is unassigned or destroyed.
			if(health_slider)
				health_slider.value = max_health;
		}

	}
}
