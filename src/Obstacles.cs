/*
 * Runs the player's level outcome: a one-second countdown, obstacle contact that fails the level
 * and a finish trigger that completes it. The three paths share the static flags isgameOver,
 * isgameComplete and timeover, and Start resets them because statics keep their values across
 * scene loads. Failure and completion both freeze the game with Time.timeScale 0, switch the
 * GameDesign panels found on Scripts, lock steering on RCCCarControllerV2 and show ads unless
 * AdsRemove is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Obstacles : MonoBehaviour {

	public static Obstacles instance;
	public float gameTime;
	public Text watch;
	public static bool timeover = false;
	bool islevelFail = true;
	Material materialOriginal;
	Material materialOriginalf;
	Texture texture;
	public GameObject Scripts;
	public static bool isaddsd = true;
	public static bool isgameOver = false;
	public static bool isgameComplete = false;

	Material mat;
	void Start () {
		islevelFail = true;
		isgameOver = false;
		isgameComplete = false;
		timeover = false;
		// Each tick subtracts a full second, once a scaled second. Setting timeScale to 0 stops
		// the ticks.
		InvokeRepeating("timmer", 0f,1f);

	}
	GameObject objCol;
	void OnTriggerEnter(Collider col)
	{
		// Finish and obstacle each check the other's flag, so whichever fires first decides the
		// outcome; the finish counts once.
		if(col.gameObject.tag == "finish" && !isgameOver && !isgameComplete){
			isgameComplete = true;
			Invoke ("levelComplete", .04f);
		}
		if (col.gameObject.tag == "obstacle" && !isgameComplete) {
			isgameOver = true;
			Invoke ("levelFail",0);
		}
	}
	void OnCollisionEnter (Collision col)
	{
		// Layer 2 is Unity's built-in Ignore Raycast layer. Only a car on that layer gives the
		// obstacle a 10-mass Rigidbody, so the obstacle reacts to physics after the hit.
		if (col.gameObject.tag == "obstacle" && !isgameComplete) {
			isgameOver = true;
			Invoke ("levelFail",0);
			materialOriginal = col.gameObject.GetComponent<Renderer>().material;
			if (gameObject.layer == 2) {
				col.gameObject.AddComponent<Rigidbody> ();
				col.gameObject.GetComponent<Rigidbody> ().mass = 10f;
			}
			// Stops any Animator on the obstacle or its parent; the caught exceptions cover
			// objects that have none.
			try{col.gameObject.GetComponent<Animator>().enabled=false;}
			catch(MissingComponentException e){}
			catch(System.NullReferenceException e){}
			try{
				col.gameObject.GetComponentInParent<Animator>().enabled=false;
			}
			catch(MissingComponentException e){}
			catch(System.NullReferenceException e){}
		}
	}
	/// <summary>
	/// Worked example: with gameTime 125 the tick makes it 124, so mins = 2, secs = 124 - 120 = 4
	/// and the watch shows "2:04".
	/// </summary>
	void timmer(){
		if (!timeover) {
			gameTime = gameTime-1;
			int mins = Mathf.FloorToInt(gameTime / 60);
			int secs = Mathf.FloorToInt(gameTime - mins * 60);
			string result = string.Format("{0:0}:{1:00}", mins, secs);
			watch.text = result;
			// Reaching zero sets timeover, which makes every later tick do nothing.
			if (gameTime <= 0) {
				watch.text = "0:00";
				watch.color = Color.red;
				timeover = true;
				Invoke ("levelFail",0);
			}
		}

	}
	/// <summary>
	/// The trigger, the collision and the timer can each invoke this. islevelFail lets only the
	/// first call run.
	/// </summary>
	void levelFail(){
		if (islevelFail) {
			islevelFail=false;
			GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
			Scripts.GetComponent<GameDesign>().HUD.SetActive(false);
			Scripts.GetComponent<GameDesign>().GameFailPanel.SetActive(true);
			Time.timeScale =0f;
			if (PlayerPrefs.GetInt ("AdsRemove") == 0) {
				AdsManager.Instance.ShowInterstitialAndUnityAndHeyzapFunc ();
				AdsManager.Instance.ShowBannerAtTop ();
 			}
		}
	}
	void levelComplete(){
		if (PlayerPrefs.GetInt ("levels") < MenuUserInterface.Level + 1) {
			PlayerPrefs.SetInt ("levels", MenuUserInterface.Level);
		}
		// Each completion adds 600 to Cash, and Save writes the prefs at once.
		PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+600);
		PlayerPrefs.Save ();
		Scripts.GetComponent<GameDesign> ().GameCompletePanel.SetActive (true);
		GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		// A large gameTime keeps the countdown away from zero, so it cannot call levelFail.
		gameTime = 10000f;
		Time.timeScale =0f;
		if (PlayerPrefs.GetInt ("AdsRemove") == 0) {
			AdsManager.Instance.ShowUnityAndInterstitialAndHeyzapFunc ();
			AdsManager.Instance.ShowBannerAtTop ();
		}
	}
}
