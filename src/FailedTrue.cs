/*
 * Shows the failure panel and freezes the game when this object enters a trigger tagged "Failed"
 * or collides with an object tagged "DalrelixFailed".
 */
using UnityEngine;
    using System.Linq;

    public class FailedTrue : MonoBehaviour {
	public GameObject FaildePanel;
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Failed")
		{
			
		{
			Invoke("levelFail",0f);	
		}
		}
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "DalrelixFailed")
		{
			levelFail ();
		}
	}
	void levelFail()
	{
		FaildePanel.SetActive (true);
		// A time scale of zero stops physics and scaled-time motion, so the panel sits over a
		// halted scene.
		Time.timeScale = 0;
		if(PlayerPrefs.GetInt("AdsRemove") == 0) ////// to remove ads from the game if the player purchased ad removal
		{
			AdsManager.Instance.ShowInterstitialAndUnityAndHeyzapFunc();
			AdsManager.Instance.ShowBannerAtTop();
		}
	}
}
