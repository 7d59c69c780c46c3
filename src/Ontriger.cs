/*
 * On entering a trigger tagged "levelComplete", hides three cars, raises the stored unlocked-level
 * count when it matches the current scene, adds 600 cash and shows the completion panel in slowed
 * time.
 */
using UnityEngine;

public class Ontriger : MonoBehaviour {
	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;

	public GameObject levelComplete;

	void ShowComplete()
	
	{
		levelComplete.SetActive (true);
	}
	void ShowPanelCompleteAds()
	{
	}
	void CoinCash()
	{
		// GetInt gives 0 for a missing key, so the first award stores 600.
		PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+600);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads.
	/// </summary>
	public static bool istrigger =true;
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "levelComplete") 
		{
			
			Car1.SetActive(false);
			Car2.SetActive(false);
			Car3.SetActive(false);
			istrigger=false;
			
			// A step unlocks only when the stored count equals the scene index minus one: count 3
			// in scene 4 becomes 4, while count 5 in scene 4 stays 5.
			if (PlayerPrefs.GetInt ("unlockedLevels") == 1 && Application.loadedLevel == 2)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 2);
			
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 2 && Application.loadedLevel == 3)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 3);
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 3 && Application.loadedLevel == 4)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 4);
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 4 && Application.loadedLevel == 5)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 5);
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 5 && Application.loadedLevel == 6)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 6);
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 6 && Application.loadedLevel == 7)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 7);
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 7 && Application.loadedLevel == 8)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 8);
			}
			else if (PlayerPrefs.GetInt ("unlockedLevels") == 8 && Application.loadedLevel == 9)
			{
				PlayerPrefs.SetInt ("unlockedLevels", 9);
			}
			AudioListener.volume = 0f;
			// Invoke delays run in scaled time, so at timeScale 0.1 this 0.05 second delay is
			// about half a real second.
			Invoke ("ShowComplete", 0.05f);
			Invoke("ShowPanelCompleteAds",0f);
			
			Invoke("CoinCash",0f);
			Time.timeScale = 0.1f;
		}
	}
	
	
}
