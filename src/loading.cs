/*
 * Declares three parameterless methods whose bodies are empty, so calling them has no effect.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	void ShowInterstitial()
	{
	}

	void ShowBannerAd()
	{
	}

	public void NextLevel()
	{
	}
}
