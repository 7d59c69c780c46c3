using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from cleared PlayerPrefs, an empty scene being loaded, time at 0 and
/// the scripts' static flags as a fresh start has them; what is printed is kept.</summary>
public abstract class GameTest : IDisposable
{
	protected StringWriter Out = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(Out);
		PlayerPrefs.DeleteAll();
		PlayerLoop.NewScene(0);
		Time.time = 0;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AudioListener.pause = false;
		Application.requestedLevel = null;
		Application.openedURLs.Clear();
		Application.quitRequested = false;
		Input.touches.Clear();
		Input.axes.Clear();
		Gizmos.drawn.Clear();
		GameDesign.isnext = GameDesign.isCheckPointCollected = GameDesign.isRewardShown = false;
		MenuUserInterface.CarSelected = MenuUserInterface.Level = 1;
		MenuUserInterface.Currentlives = 0;
		RCCResetScene.levelFinish = UnlockLevels.istrigger1 = UnlockLevels.istrigger2 = false;
		MainMenu.IsMenu = true;
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>The player presses Escape and one frame runs.</summary>
	protected static void Escape() { Input.PressKey(KeyCode.Escape); PlayerLoop.Frame(); }

	/// <summary>How many times an ad network was asked for something.</summary>
	protected int Ads { get { return Out.ToString().Split('\n').Count(l => l.StartsWith("[ads]")); } }
}
