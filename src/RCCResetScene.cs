/*
 * Controls scene flow and menus. It pauses and resumes through Time.timeScale and
 * AudioListener.volume, reloads scenes, loads levels by build index, records mission progress in
 * PlayerPrefs and calls AdsManager unless AdsRemove is set. Its static fields are shared with
 * other scripts and outlive scene loads, so Start puts them back to their defaults for each scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class RCCResetScene : MonoBehaviour {

	public static RCCResetScene instance;
	public GameObject PanelSelect;
	[HideInInspector]
	public GameObject PanelPause;
	public GameObject PanelMain;
	public GameObject Setting;
	public static bool selection = true;
	public static bool failed = true;
	[HideInInspector]
	public GameObject GameOver;
	private bool isGamePaused;
	private bool isGameRunning;
	/// <summary>
	/// Copied from Cash once in Start. Later changes to Cash do not update it here.
	/// </summary>
	public static int ReusableLives;
	public Text LivesText;
	public static bool isrewardCoins = false;
	public static bool levelFinish;
	public static int OFF = 0;
	private int level_number;

	/// <summary>
	/// PlayerPrefs key names. The level methods below read the GameConstants keys instead.
	/// </summary>
	public static string KEY_TOTAL_MISSION_LEVELS = "Total_Mission_Levels";
	public static string KEY_CURRENT_MISSION_LEVEL = "Current_Mission_Level";
	public static string KEY_TOTAL_UNLOCKED_MISSIONS = "Total_Unlocked_Missions";
	public static string KEY_BACKGROUND_MUSIC_ON_AND_OFF = "Background_Music_ON_And_OFF";
	public static string KEY_SOUND_ON_AND_OFF = "Sound_ON_And_OFF";

	public static int ON = 1;
	public static int TOTAL_MISSION_LEVELS = 6;
	public static int MISSION_LEVEL_MISSION_LEVELS_MENU = 1;
	public static int MISSION_LEVEL_1 = 2;
	public static int MISSION_LEVEL_2 = 3;
	public static int MISSION_LEVEL_3 = 4;
	public static int MISSION_LEVEL_4 = 5;
	public static int MISSION_LEVEL_5 = 6;
	public static int MISSION_LEVEL_6 = 7;
	public static int MISSION_LEVEL_7 = 8;

	public static int MISSION_LEVEL_MAIN_MENU = 0;
	bool LevelRun1 = true;
	bool LevelRun2 = true;
	bool LevelRun3 = true;
	bool paused = false;
	public static bool timeover = false;
	[HideInInspector]
	public float gameTime;
	[HideInInspector]
	public Text watch;
	public static bool isRewardShown;
	public bool islevelFail=true;

	void timmer(){
	}
	/// <summary>
	/// Start also restores timeScale to 1, since a pause or game-over in the last scene may have
	/// left it at 0.
	/// </summary>
	void Start(){
		Time.timeScale = 1f;
		timeover = false;
		islevelFail = true;
		isRewardShown = false;
		levelFinish = false;
		paused = false;
		instance = this;
		ReusableLives= PlayerPrefs.GetInt ("Cash", 0);
		isrewardCoins = false;
		// Creates Cash with 0 on the first run, so the key exists for later reads.
		if (PlayerPrefs.HasKey ("Cash")) {
		} else {
			PlayerPrefs.SetInt ("Cash", 0);
			PlayerPrefs.Save ();
		}
	}
	void Update(){
	}
	void GameEnds(){
		GameOver.SetActive (true);
	}
	/// <summary>
	/// islevelFail lets this run once per scene. GameEnds comes 0.04 scaled seconds later, so it
	/// will not fire while timeScale is 0.
	/// </summary>
	void FailedMission(){
		if (islevelFail) {
			islevelFail = false;
			print ("gameends");
			Invoke ("GameEnds", .04f);
		}
	}
	public void PanelSelection(){
		if (gameObject.tag == "Selection") {
			PanelSelect.SetActive (true);
		}
	}
	/// <summary>
	/// These switch off the camera and car-controller components reached through their static
	/// instance fields.
	/// </summary>
	void StopRCCCarCamera(){
		RCCCarCamera.instance.enabled = false;
	}
	void StopRCCCarControllerV2(){
		RCCCarControllerV2.instance.enabled = false;
	}
	public void Restart() {
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume = 1f;
		GetComponent<GameDesign>().loading.SetActive(true);
		if (PlayerPrefs.GetInt ("AdsRemove") == 0) {
			AdsManager.Instance.ShowInterstitialAndHeyzapFunc ();
		}
	}
	/// <summary>
	/// Scene 0 matches MISSION_LEVEL_MAIN_MENU. timeScale and volume are restored because both keep
	/// their values across scene loads.
	/// </summary>
	public void reset(){
		UnlockLevels.istrigger1 = false;
		UnlockLevels.istrigger2 = true;
		levelFinish = true;
		Application.LoadLevel (0);
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
	}
	void ShowPanelPause(){
		PanelPause.SetActive (true);
	}
	public void ResumeGame()
	{
		isGamePaused = false;
		Time.timeScale = 1;
		AudioListener.volume = 1f;
		PanelPause.SetActive (false);
		if (PlayerPrefs.GetInt ("AdsRemove") == 0) {
			AdsManager.Instance.HideBanner ();
		}
	}
	/// <summary>
	/// A pause goes through Invoke to PauseGame, and a resume calls ResumeGame directly. Both keep
	/// isGamePaused in step.
	/// </summary>
	public void PausePanelToggleOnOff()
	{
		isGamePaused = !isGamePaused;

		if (isGamePaused) {
			AudioListener.volume = 0.00000001f;
			Invoke ("PauseGame", 0f);
		} else {
			ResumeGame ();
		}
	}
	/// <summary>
	/// timeScale 0 stops physics and scaled Invoke calls until ResumeGame or Resume sets it back to
	/// 1.
	/// </summary>
	public void PauseGame()
	{
		isGameRunning = false;
		PanelPause.SetActive (true);
		Time.timeScale = 0;
		if (PlayerPrefs.GetInt ("AdsRemove") == 0) {
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.ShowUnityAndInterstitialAndHeyzapFunc ();
		}
	}
	public void LoadMainMenu() {		
		Application.LoadLevel (0);
	}
	public void HomeMenuOnPause() {
		AudioListener.volume = 1f;
		GetComponent<GameDesign>().loading.SetActive(true);
		Application.LoadLevel (0);
		if (PlayerPrefs.GetInt ("AdsRemove") == 0) {
			AdsManager.Instance.ShowBannerAtTop ();
			AdsManager.Instance.ShowInterstitialAndHeyzapFunc ();
		}
	}
	/// <summary>
	/// Uses the static MainMenu.instance just after asking for scene 0.
	/// </summary>
	public void LevelFailed() {
		levelFinish = true;
		Application.LoadLevel (0);
		MainMenu.instance.panelMainMenu.SetActive (true);
		MainMenu.instance.panelSetting.SetActive (false);
		Time.timeScale = 1f;
	}

	public void Resume() {
		AudioListener.volume = 1f;
		isGamePaused = false;
		PanelMain.SetActive (true);
		PanelPause.SetActive (false);
		Time.timeScale = 1f;
	}
	public void Play(){
		if (LevelRun2 == true) {
			Application.LoadLevel ("GreenMountain");
			AudioListener.volume = 1f;
		} 
	}

	/// <summary>
	/// Unlocks one more mission only when the player is on the highest unlocked one. For example,
	/// current 3 and unlocked 3 gives 4, current 2 and unlocked 4 changes nothing, and no unlock
	/// goes past TOTAL_MISSION_LEVELS. Missing keys read as 0.
	/// </summary>
	public void UnlockNextMissionLevel() {
		int currentMissionLevel = PlayerPrefs.GetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL);
		int totalUnlockedMissions = PlayerPrefs.GetInt (GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS);

		if (currentMissionLevel >= totalUnlockedMissions) {
			if (currentMissionLevel < GameConstants.TOTAL_MISSION_LEVELS) {
				int totalUnlockedLevels = currentMissionLevel + 1;
				PlayerPrefs.SetInt (GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS, totalUnlockedLevels);			
			}
		}	

	}

	/// <summary>
	/// Each LoadLevel method stores the chosen mission in the current-level key and then loads a
	/// fixed build index.
	/// </summary>
	public void LoadLevel1() {
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_1);		
		Application.LoadLevel(2);
	}

	public void LoadLeve2() {
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_2);		
		Application.LoadLevel(3);
	}
	public void LoadLevel3() {
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_3);		
		Application.LoadLevel(4);
	}

	public void LoadLevel4() {
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_4);		
		Application.LoadLevel(5);
	}
	public void LoadLevel5() {
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_5);		
		Application.LoadLevel(6);
	}
	public void LoadLevel6() {
		// This method and LoadLevel7 use this class's own constants, 7 and 8, which match the
		// build indexes they load.
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, MISSION_LEVEL_6);		
		Application.LoadLevel(7);
	}
	public void LoadLevel7() {
		PlayerPrefs.SetInt (GameConstants.KEY_CURRENT_MISSION_LEVEL, MISSION_LEVEL_7);		
		Application.LoadLevel(8);
	}

}
