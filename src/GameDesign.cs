/*
 * Drives the in-level HUD and menus: UI buttons pass a name to GuiControl, which pauses, resumes,
 * reloads or advances scenes and adjusts lives. Static fields carry state across scene reloads.
 * Bodytrigger fills the checkpoint fields, and Start reads them to place the player. Lives pass
 * between MenuUserInterface.Currentlives and the lives preference.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameDesign : MonoBehaviour 
{

	public static GameDesign instance1;
	public GameObject[] ObjEnableDisable;
	public GameObject[] CarsToEnable;

	public GameObject HUD,GamePausePanel,GameCompletePanel,GameFailPanel;
	public GameObject Race, Reverse,Home;
	private bool isReverse;
	public static bool isGamePause;
	public GameObject loading;
	public static bool isnext, isReward2, isRewardShown;
	public GameObject[] ContAndrewardVideoButton;
	public static int livesTemp;
	public UnityEngine.UI.Text[] lives;
	public static bool isRestart;
	public GameObject Player;
	private static GameDesign instance = null;
	public static bool isCheckPointCollected;
	public static float CheckPoints, CheckPointsy, CheckPointsx, CheckPointsss;
	public Vector3 gg;
	/// <summary>
	/// Caches the scene's GameDesign. After a scene reload the destroyed cached object compares
	/// equal to null, so it is looked up again.
	/// </summary>
	public static GameDesign Instance
	{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType<GameDesign>();
			}
			return instance;
		}
	}

	void OnEnable() 
	{
		isRestart = false;
		isReverse = false;
		// A music preference of 0 lets audio play; any other value pauses all audio.
		if(PlayerPrefs.GetInt("music") == 0)
		{
			AudioListener.pause = false;
		}
		else
		{
			AudioListener.pause = true;
		}

		// CarSelected counts from 1 here: a value of 1 enables CarsToEnable[0], and 0 enables no
		// car.
		if(MenuUserInterface.CarSelected != 0)
		{
			CarsToEnable [MenuUserInterface.CarSelected - 1].SetActive (true);
		}

		Time.timeScale = 1;
	}

	void Start () 
	{
		Time.timeScale = 1;
		isRewardShown = false;
		// Stores one more life than Currentlives. With Currentlives 2 and a stored 3, it saves 3.
		// With Currentlives 5 and a stored 3, the first check fails but the second still saves 6.
		// A negative count saves nothing.
		if(MenuUserInterface.Currentlives >= 0 && MenuUserInterface.Currentlives <= PlayerPrefs.GetInt("lives"))
		{
			PlayerPrefs.SetInt("lives", MenuUserInterface.Currentlives +1);
		}
		if(MenuUserInterface.Currentlives > 0)
		{
			PlayerPrefs.SetInt("lives",MenuUserInterface.Currentlives + 1);
		}

		isnext = false;
		isGamePause = false;
		Player = GameObject.FindGameObjectWithTag ("Ourplayer");


		// A continue reload leaves the checkpoint flag set, so the player moves to the position
		// Bodytrigger recorded and its rotation is reset.
		if (isCheckPointCollected == true){
			Player.gameObject.transform.position = new Vector3 (CheckPointsx, CheckPointsy, CheckPoints);
			Instance.Player.transform.localRotation = Quaternion.identity;
			gg = new Vector3 (Player.transform.rotation.x, Player.transform.rotation.y, Player.transform.rotation.z);
			transform.localEulerAngles = new Vector3 (Player.transform.rotation.x, Player.transform.rotation.y, Player.transform.rotation.z);
			Player.transform.localRotation = Quaternion.identity;
			print (Player.name);
		}


	}
	void Update()
	{
		if(Input.GetKeyDown (KeyCode.Escape)) 
		{
			// Escape only flips the pause flag, without opening the pause panel, and does nothing
			// once the level is complete.
			if(!Obstacles.isgameComplete)
				isGamePause = !isGamePause;
		}
	}

	void TimeScale1()
	{
		Time.timeScale = 0;
	}

	void TimeScale2()
	{
		Time.timeScale = 1;
	}

	public void GuiControl(string buttonName)
	{
		if(buttonName == "next" )
		{	
			Time.timeScale = 1;
			isCheckPointCollected = false;
			isnext = true;
			// Level is used directly as the build index passed to LoadSceneAsync, so levels must
			// sit in build order.
			MenuUserInterface.Level++;

			loading.SetActive(true);
			SceneManager.LoadSceneAsync(MenuUserInterface.Level);

			if(PlayerPrefs.GetInt("AdsRemove") == 0)
			{
			
				AdsManager.Instance.HideBanner();
			}
		}

		if(buttonName == "resume")
		{
			Invoke ("TimeScale2", 1f);
			AudioListener.volume = 1;
			Player.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
			HUD.SetActive(true);
			GamePausePanel.SetActive(false);
			isGamePause = false;
			Time.timeScale = 1;
		}


		if(buttonName == "pause")
		{
			Player.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
			GamePausePanel.SetActive(true);
			TimeScale1();
		}

		if(buttonName == "retry")
		{
			// Restarts from the level start with two lives; clearing the checkpoint flag stops
			// Start from moving the player.
			isRestart = true;
			Invoke ("TimeScale2", 1f);
			MenuUserInterface.Currentlives = 2;
			Time.timeScale = 1;
			loading.SetActive(true);
			SceneManager.LoadSceneAsync(MenuUserInterface.Level);

			Obstacles.isaddsd = true;
			isCheckPointCollected = false;

		}

		if(buttonName == "home")
		{
			loading.SetActive(true);
			SceneManager.LoadSceneAsync("MainMenu");

			isCheckPointCollected = false;

			if(PlayerPrefs.GetInt("AdsRemove") == 0)
			{
				AdsManager.Instance.ShowBannerAtTop();
				AdsManager.Instance.ShowInterstitialAndHeyzapFunc();
			}

		}


		if(buttonName == "gear")
		{
			isReverse = !isReverse;
			if(isReverse)
			{
				Race.SetActive(false);
				Reverse.SetActive(true);
			}
			else
			{
				Reverse.SetActive(false);
				Race.SetActive(true);
			}
		}

		if(buttonName == "continue")
		{
			// Spends a life and reloads the scene after 5 seconds via iscontinue. The checkpoint
			// flag stays set, so the player respawns at the checkpoint.
			MenuUserInterface.Currentlives--;
			loading.SetActive(true);
			Obstacles.isaddsd = true;
			Time.timeScale = 1;
			Invoke ("iscontinue", 5f);
		}
		if(buttonName == "watchvideo")
		{
			isReward2 = true;
			if(isRewardShown == true)
			{
			
				// Fail panel child 1 is toggled here, by close and by reward, so the panel's child
				// order matters.
				GameFailPanel.transform.GetChild(1).gameObject.SetActive(true);
			}
		}
		if(buttonName == "close")
		{
			GameFailPanel.transform.GetChild(1).gameObject.SetActive(false);
		}
		if(buttonName == "Crosss")
		{
			Home.SetActive(true);
		
		}
		if(buttonName == "VideoCross")
		{
			isRestart = true;
			Invoke ("TimeScale2", 1f);
			MenuUserInterface.Currentlives = 1;
			Time.timeScale = 1;
			loading.SetActive(true);
			SceneManager.LoadSceneAsync(MenuUserInterface.Level);

			Obstacles.isaddsd = true;
			isCheckPointCollected = false;

		}


	}

	public void iscontinue()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public void reward()
	{
		// If a reward was marked as shown, this grants one life and clears the flag; otherwise it
		// reveals fail panel child 1.
		if(isRewardShown == true)
		{
			MenuUserInterface.Currentlives ++;
			isRewardShown = false;
		}
		else
		{

			isRewardShown = false;
			GameFailPanel.transform.GetChild(1).gameObject.SetActive(true);
		}

	}

	public void InappReward()
	{
		MenuUserInterface.Currentlives = 5;
		PlayerPrefs.SetInt("lives", MenuUserInterface.Currentlives);
		Application.LoadLevel(Application.loadedLevel);
	}

}
