/*
 * Drives one scripted session against the game's scripts. It builds the menu scene, runs frames
 * and taps menu buttons by calling MenuUI with their names. It then builds the level scene whose
 * index Application.requestedLevel holds and plays it by running frames and delivering trigger
 * contacts through Host. Each new MenuScene or LevelScene removes every object of the scene before
 * it, so after the level only the fields of the newest scene are read. After each step it reads
 * panels, labels, PlayerPrefs and Time.timeScale and prints them.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part for one session: the menu, a car in the showroom, a level with its
/// clock, a checkpoint, a pause and the finish, then back to the menu. Every value it prints is
/// the game's own.
/// </summary>
public static class Program
{
	static void Say(string line) { Console.WriteLine("> " + line); }
	/// <summary>
	/// Reads activeSelf, not activeInHierarchy, so an object reads shown even while a parent of it
	/// is hidden.
	/// </summary>
	static string Shown(GameObject go) { return go.activeSelf ? "shown" : "hidden"; }

	public static void Main()
	{
		MenuScene scene = new MenuScene();
		MenuUserInterface menu = scene.menu;
		PlayerLoop.Run(1f);
		Say("Menu: cash " + menu.LivesText[0].text + ", music " + (scene.music.isPlaying ? "playing" : "off"));

		menu.MenuUI("play");
		// Run(0.5f) runs 25 frames of 0.02 s and Run(0.6f) runs 30 more, so the second read comes
		// 1.1 s after the tap.
		PlayerLoop.Run(0.5f);
		Say("Tap play: menu " + Shown(menu.MenuPanel) + ", showroom panel " + Shown(menu.ShowroomPanel));
		PlayerLoop.Run(0.6f);
		Say("A second later: showroom panel " + Shown(menu.ShowroomPanel));

		menu.MenuUI("next");
		Say("Tap next: car " + MenuUserInterface.CarSelected + ", " + (menu.Lock.activeSelf ? "locked, " + menu.LevelNeededTounlock.text : "owned"));
		// Read before Buy, so the line shows the balance that the purchase was tried with.
		int cash = PlayerPrefs.GetInt("Cash");
		if (menu.Lock.activeSelf)
		{
			menu.MenuUI("Buy");
			Say("Tap Buy with " + cash + " $: " + (PlayerPrefs.GetInt("PlayerCar2") == 1 && menu.Play.activeSelf
				? "car 2 bought, cash " + menu.LivesText[0].text + " / " + menu.LivesText[1].text
				: "too little cash, car 2 still locked, cash " + menu.LivesText[0].text));
		}
		menu.MenuUI("prev");
		Say("Tap prev: car " + MenuUserInterface.CarSelected + ", " + (menu.Play.activeSelf ? "Play shown" : "locked"));
		menu.MenuUI("levels");
		Say("Tap levels: level list " + Shown(menu.LevelsPanel));
		menu.LevelToSelect(2);
		PlayerLoop.Frame();

		// int.Parse throws if requestedLevel does not hold a whole number.
		LevelScene level = new LevelScene(int.Parse(Application.requestedLevel));
		// CarSelected counts from 1, so car 1 is body index 0.
		Say("Level " + Application.loadedLevel + " loaded: car body " + MenuUserInterface.CarSelected + " " + Shown(level.design.CarsToEnable[MenuUserInterface.CarSelected - 1]));
		string last = null;
		// 250 frames of 0.02 s make 5 s of game time at time scale 1. Only changes of the clock
		// text are printed.
		for (int frame = 0; frame < 250; frame++)
		{
			PlayerLoop.Frame();
			if (level.clock.watch.text != last) Say("Clock " + (last = level.clock.watch.text));
		}
		Host.Trigger(level.car, level.checkpoint);
		Say("Checkpoint: marker " + Shown(level.marker) + ", kept at z " + GameDesign.CheckPoints);
		PlayerLoop.Run(1f);
		Say("A second later: marker " + Shown(level.marker) + ", clock " + level.clock.watch.text);
		level.design.GuiControl("pause");
		// Frame scales each step by Time.timeScale, so the clock shows how much game time passed
		// during these 2 s of frames.
		PlayerLoop.Run(2f);
		Say("Pause: pause panel " + Shown(level.design.GamePausePanel) + ", steering " + (RCCCarControllerV2.instance.steeringWheelControl ? "on" : "off") + ", clock after 2 s " + level.clock.watch.text);
		level.design.GuiControl("resume");
		PlayerLoop.Frame();
		Say("Resume: pause panel " + Shown(level.design.GamePausePanel) + ", steering " + (RCCCarControllerV2.instance.steeringWheelControl ? "on" : "off"));
		// Read again just before the finish, so the printed change comes from the finish alone.
		cash = PlayerPrefs.GetInt("Cash");
		Host.Trigger(level.car, level.finish);
		PlayerLoop.Run(0.1f);
		Say("Finish: complete panel " + Shown(level.design.GameCompletePanel) + ", cash " + cash + " -> " + PlayerPrefs.GetInt("Cash")
			+ ", levels unlocked " + PlayerPrefs.GetInt("levels") + ", time scale " + Time.timeScale);

		level.design.GuiControl("home");
		scene = new MenuScene();
		PlayerLoop.Run(1f);
		Say("Back in the menu (" + Application.requestedLevel + "): cash " + scene.menu.LivesText[0].text);
		for (int i = 0; i < scene.levels.Length; i++)
			Say("  Level " + (i + 1) + ": " + (scene.levels[i].activeSelf && !scene.lockedLevels[i].activeSelf ? "open" : "locked"));
	}
}
