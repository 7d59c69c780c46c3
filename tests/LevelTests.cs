/*
 * Drives the level scripts through whole play sessions. Most tests build the standard level with
 * LevelScene, run frames with PlayerLoop and fire triggers and collisions through Host. They then
 * read the panels, the static state in GameDesign and MenuUserInterface, the stored PlayerPrefs,
 * Time.timeScale and the scene Application was asked to load. Timed effects are checked on both
 * sides of their delay with PlayerLoop.Run, and ad requests are counted through Ads. The crash and
 * hint scripts are checked on small hand-built scenes made with Car and Tagged.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// The scene built by the last Open, which Steering and the tests read.
	/// </summary>
	LevelScene level;

	/// <summary>
	/// Builds the scene at index (2 unless given) and runs one frame, so the scripts have started
	/// before the test looks.
	/// </summary>
	LevelScene Open(int index = 2)
	{
		level = new LevelScene(index);
		PlayerLoop.Frame();
		return level;
	}

	/// <summary>
	/// Whether the player's car still takes steering input; the pause, finish and countdown paths
	/// are expected to clear it.
	/// </summary>
	bool Steering { get { return level.car.GetComponent<RCCCarControllerV2>().steeringWheelControl; } }

	[Fact]
	public void L1_TheChosenCarShowsAndACheckpointReloadPlacesIt()
	{
		MenuUserInterface.CarSelected = 2;
		MenuUserInterface.Currentlives = 2;
		Open();
		Assert.True(level.design.CarsToEnable[1].activeSelf);
		Assert.False(level.design.CarsToEnable[0].activeSelf);
		// With CarSelected 2, the second entry of CarsToEnable shows and the first hides. With two
		// lives in MenuUserInterface, "lives" is expected to read 3.
		Assert.Equal(3, PlayerPrefs.GetInt("lives"));
		Assert.Same(level.car, level.design.Player);
		GameDesign.isCheckPointCollected = true;
		GameDesign.CheckPointsx = 4;
		GameDesign.CheckPointsy = 1;
		GameDesign.CheckPoints = 220;
		// A reopen after a checkpoint is expected to put the car at CheckPointsx on x and
		// CheckPoints on z.
		Open();
		Assert.Equal(220, level.car.transform.position.z);
		Assert.Equal(4, level.car.transform.position.x);
	}

	[Fact]
	public void L2_HudButtons()
	{
		Open();
		// Pausing shows the pause panel and stops steering, and two seconds later the clock text
		// has not moved.
		level.design.GuiControl("pause");
		Assert.True(level.design.GamePausePanel.activeSelf);
		Assert.False(Steering);
		string paused = level.clock.watch.text;
		PlayerLoop.Run(2f);
		Assert.Equal(paused, level.clock.watch.text);
		level.design.GuiControl("resume");
		Assert.False(level.design.GamePausePanel.activeSelf);
		Assert.True(Steering && level.design.HUD.activeSelf);
		PlayerLoop.Run(2f);
		Assert.NotEqual(paused, level.clock.watch.text);
		// gear switches between the Reverse and Race controls on each press.
		level.design.GuiControl("gear");
		Assert.True(level.design.Reverse.activeSelf);
		Assert.False(level.design.Race.activeSelf);
		level.design.GuiControl("gear");
		Assert.True(level.design.Race.activeSelf);
		level.design.GuiControl("Crosss");
		Assert.True(level.design.Home.activeSelf);
		GameDesign.isRewardShown = true;
		// With isRewardShown set, watchvideo shows the fail panel's second child, and close hides
		// it again.
		level.design.GuiControl("watchvideo");
		Assert.True(level.design.GameFailPanel.transform.GetChild(1).gameObject.activeSelf);
		level.design.GuiControl("close");
		Assert.False(level.design.GameFailPanel.transform.GetChild(1).gameObject.activeSelf);
		MenuUserInterface.Level = 2;
		// next moves from level 2 to 3, asks for scene "3", sets isnext and shows the loading
		// screen.
		level.design.GuiControl("next");
		Assert.Equal(3, MenuUserInterface.Level);
		Assert.Equal("3", Application.requestedLevel);
		Assert.True(GameDesign.isnext && level.design.loading.activeSelf);
	}

	[Fact]
	public void L2_RetryAndHomeReload()
	{
		Open();
		MenuUserInterface.Level = 2;
		GameDesign.isCheckPointCollected = true;
		// retry from level 2 reloads scene "2", drops the checkpoint and is expected to leave two
		// lives; VideoCross then takes one away.
		level.design.GuiControl("retry");
		Assert.Equal(2, MenuUserInterface.Currentlives);
		Assert.Equal("2", Application.requestedLevel);
		Assert.False(GameDesign.isCheckPointCollected);
		level.design.GuiControl("VideoCross");
		Assert.Equal(1, MenuUserInterface.Currentlives);
		GameDesign.isCheckPointCollected = true;
		// home asks for the "MainMenu" scene and also drops the checkpoint.
		level.design.GuiControl("home");
		Assert.Equal("MainMenu", Application.requestedLevel);
		Assert.False(GameDesign.isCheckPointCollected);
	}

	[Fact]
	public void L2_ContinueAfterACrashReloadsAtTheCheckpoint()
	{
		MenuUserInterface.Currentlives = 1;
		Open();
		// The checkpoint is collected first, so the reload after continue has a place to put the
		// car.
		Host.Trigger(level.car, level.checkpoint);
		Host.Collide(level.car, level.obstacle);
		PlayerLoop.Frame();
		Assert.True(level.design.GameFailPanel.activeSelf);
		// continue spends the last life (1 → 0) and reloads scene "2" only after about five
		// seconds: nothing is asked for at 4.9 s, and the request is there by 5.1 s.
		level.design.GuiControl("continue");
		Assert.Equal(0, MenuUserInterface.Currentlives);
		PlayerLoop.Run(4.9f);
		Assert.Null(Application.requestedLevel);
		PlayerLoop.Run(0.2f);
		Assert.Equal("2", Application.requestedLevel);
		Open();
		// The car comes back at the checkpoint, x 2 and z 150, the values L4 shows a checkpoint
		// storing.
		Assert.Equal(new Vector3(2, 0, 150), level.car.transform.position);
	}

	[Fact]
	public void L2_EscapeTogglesPauseUnlessTheLevelIsComplete()
	{
		Open();
		Escape();
		Assert.True(GameDesign.isGamePause);
		Escape();
		Assert.False(GameDesign.isGamePause);
		// Once the finish has been reached, Escape no longer pauses.
		Host.Trigger(level.car, level.finish);
		Escape();
		Assert.False(GameDesign.isGamePause);
	}

	[Fact]
	public void L3_RewardsGiveALifeOnceAndAPurchaseGivesFive()
	{
		Open();
		MenuUserInterface.Currentlives = 1;
		GameDesign.isRewardShown = true;
		// Only the first reward with isRewardShown adds a life, 1 → 2; the second leaves 2, and
		// the fail panel's second child is shown.
		level.design.reward();
		Assert.Equal(2, MenuUserInterface.Currentlives);
		level.design.reward();
		Assert.Equal(2, MenuUserInterface.Currentlives);
		Assert.True(level.design.GameFailPanel.transform.GetChild(1).gameObject.activeSelf);
		// The purchase stores 5 lives and reloads scene "2".
		level.design.InappReward();
		Assert.Equal(5, PlayerPrefs.GetInt("lives"));
		Assert.Equal("2", Application.requestedLevel);
	}

	[Fact]
	public void L4_ACheckpointIsKeptAndItsMarkerShowsFor09Seconds()
	{
		Open();
		Host.Trigger(level.car, level.checkpoint);
		Assert.True(GameDesign.isCheckPointCollected);
		Assert.Equal(150, GameDesign.CheckPoints);
		Assert.Equal(2, GameDesign.CheckPointsx);
		Assert.True(level.marker.activeSelf);
		// The marker is still up at 0.86 s and gone by 0.92 s, about 0.9 s after the checkpoint.
		PlayerLoop.Run(0.86f);
		Assert.True(level.marker.activeSelf);
		PlayerLoop.Run(0.06f);
		Assert.False(level.marker.activeSelf);
	}

	[Fact]
	public void L5_TheClockCountsSecondsAndTheFinishCompletesTheLevel()
	{
		PlayerPrefs.SetInt("Cash", 100);
		MenuUserInterface.Level = 2;
		Open();
		// For level 2 the clock reads 1:29 after the first frame, and 3.9 more seconds take it to
		// 1:26.
		Assert.Equal("1:29", level.clock.watch.text);
		PlayerLoop.Run(3.9f);
		Assert.Equal("1:26", level.clock.watch.text);
		Host.Trigger(level.car, level.finish);
		PlayerLoop.Run(0.06f);
		Assert.True(level.design.GameCompletePanel.activeSelf);
		// The finish pays 600 on top of the 100 already held and stores 2 under "levels". It also
		// stops steering and time and asks for an interstitial.
		Assert.Equal(700, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Assert.False(Steering);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("[ads] show interstitial", Out.ToString());
		// The file is read directly, and PlayerPrefs writes it only on Save or at process exit, so
		// the finish path is expected to save.
		Assert.Contains("Cash\t700", System.IO.File.ReadAllText(PlayerPrefs.path));
	}

	[Fact]
	public void L5_AtZeroTheClockTurnsRedAndFailsTheLevel()
	{
		level = new LevelScene(2);
		// gameTime is set before the first frame, so the countdown starts at 2 seconds and shows
		// 0:01 after that frame.
		level.clock.gameTime = 2;
		PlayerLoop.Frame();
		Assert.Equal("0:01", level.clock.watch.text);
		PlayerLoop.Run(1.01f);
		// At zero the text turns red, the fail panel replaces the HUD and time stops.
		Assert.Equal("0:00", level.clock.watch.text);
		Assert.Equal(Color.red, level.clock.watch.color);
		Assert.True(level.design.GameFailPanel.activeSelf);
		Assert.False(level.design.HUD.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void L5_ACrashFailsOnceAndBlocksTheFinish()
	{
		Open();
		Host.Collide(level.car, level.obstacle);
		Host.Trigger(level.car, level.obstacle);
		// A collision and a trigger with the same obstacle should fail the level only once: two ad
		// requests, and the obstacle's Animator stopped.
		PlayerLoop.Frame();
		Assert.True(level.design.GameFailPanel.activeSelf);
		Assert.Equal(2, Ads);
		Assert.False(level.obstacle.GetComponent<Animator>().enabled);
		// After a crash the finish must neither complete the level nor pay, so Cash stays at its
		// default of 0.
		Host.Trigger(level.car, level.finish);
		PlayerLoop.Frame();
		Assert.False(level.design.GameCompletePanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
	}

	[Fact]
	public void L5_AfterTheFinishACrashDoesNotFailAndNoAdsOnceRemoved()
	{
		// With AdsRemove set to 1, no ad is asked for at all.
		PlayerPrefs.SetInt("AdsRemove", 1);
		Open();
		Host.Trigger(level.car, level.finish);
		// The obstacle hit comes after the finish and must not fail the level.
		Host.Trigger(level.car, level.obstacle);
		PlayerLoop.Run(0.06f);
		Assert.True(level.design.GameCompletePanel.activeSelf);
		Assert.False(level.design.GameFailPanel.activeSelf);
		Assert.Equal(0, Ads);
	}

	/// <summary>
	/// Makes an object named and tagged with tag and carrying a BoxCollider, for scripts that react
	/// to what they touch by its tag.
	/// </summary>
	GameObject Tagged(string tag)
	{
		GameObject go = Host.Obj(tag, tag: tag);
		Host.Add<BoxCollider>(go);
		return go;
	}

	[Fact]
	public void L6_LevelCompleteTriggerUnlocksTheNextLevelAndPays()
	{
		PlayerLoop.NewScene(3);
		// Scene 3 with two levels unlocked: the goal is expected to raise the count to 3, and a
		// second touch of the goal leaves it at 3.
		PlayerPrefs.SetInt("unlockedLevels", 2);
		GameObject car = Host.Obj("Car");
		Ontriger t = Host.Add<Ontriger>(car, o =>
		{
			o.Car1 = Host.Obj("Car1");
			o.Car2 = Host.Obj("Car2");
			o.Car3 = Host.Obj("Car3");
			o.levelComplete = Host.Obj("Complete", active: false);
		});
		GameObject goal = Tagged("levelComplete");
		PlayerLoop.Open();
		Host.Trigger(car, goal);
		Assert.False(t.Car1.activeSelf || t.Car2.activeSelf || t.Car3.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("unlockedLevels"));
		// The goal hides the three cars, mutes the sound and slows time to 0.1 at once. The 600
		// pay arrives by 0.4 s, and the complete panel shows only between 0.4 s and 0.6 s.
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.1f, Time.timeScale);
		PlayerLoop.Run(0.4f);
		Assert.Equal(600, PlayerPrefs.GetInt("Cash"));
		Assert.False(t.levelComplete.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(t.levelComplete.activeSelf);
		Host.Trigger(car, goal);
		Assert.Equal(3, PlayerPrefs.GetInt("unlockedLevels"));
	}

	RCCResetScene Control()
	{
		// Scene 4 is the one whose LevelScene carries the RCCResetScene controller.
		Open(4);
		return level.control;
	}

	[Fact]
	public void L7_PauseToggleFreezesAndResumes()
	{
		RCCResetScene c = Control();
		// Opening this scene is expected to create the Cash key.
		Assert.True(PlayerPrefs.HasKey("Cash"));
		c.PausePanelToggleOnOff();
		PlayerLoop.Frame();
		Assert.True(c.PanelPause.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// Pausing through the toggle stops time, drops the volume to almost nothing and asks for
		// two ads; toggling again restores time and full volume.
		Assert.True(AudioListener.volume < 0.001f);
		Assert.Equal(2, Ads);
		c.PausePanelToggleOnOff();
		Assert.False(c.PanelPause.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		// PauseGame followed by Resume is expected to return to the main panel with time running.
		c.PauseGame();
		c.Resume();
		Assert.True(c.PanelMain.activeSelf);
		Assert.False(c.PanelPause.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void L7_SceneChanges()
	{
		RCCResetScene c = Control();
		// Restart reloads the current scene, index 4, and shows the loading screen.
		c.Restart();
		Assert.Equal("4", Application.requestedLevel);
		Assert.True(level.design.loading.activeSelf);
		c.Play();
		Assert.Equal("GreenMountain", Application.requestedLevel);
		c.HomeMenuOnPause();
		Assert.Equal("0", Application.requestedLevel);
		// Cleared so the next check shows that LoadMainMenu itself asked for scene 0.
		Application.requestedLevel = null;
		c.LoadMainMenu();
		Assert.Equal("0", Application.requestedLevel);
		c.PanelSelect = Host.Obj("Select", active: false);
		// PanelSelection shows the panel only when this object is tagged Selection.
		c.PanelSelection();
		Assert.False(c.PanelSelect.activeSelf);
		c.gameObject.tag = "Selection";
		c.PanelSelection();
		Assert.True(c.PanelSelect.activeSelf);
		// Two FailedMission messages give a single game-over: the panel is up after 0.05 s and
		// "gameends" is printed once.
		c.gameObject.SendMessage("FailedMission");
		c.gameObject.SendMessage("FailedMission");
		PlayerLoop.Frame(0.05f);
		Assert.True(c.GameOver.activeSelf);
		Assert.Equal(1, Out.ToString().Split("gameends").Length - 1);
	}

	[Fact]
	public void L7_LevelFailedReturnsToTheMissionMenu()
	{
		PlayerLoop.NewScene(4);
		RCCResetScene c = Host.Add<RCCResetScene>(Host.Obj("Scripts"));
		MainMenu m = MissionTests.AddMainMenu();
		// levelFinish is set before the scene opens, and the first frame is expected to clear it.
		RCCResetScene.levelFinish = true;
		PlayerLoop.Open();
		PlayerLoop.Frame();
		Assert.False(RCCResetScene.levelFinish);
		// With time stopped, LevelFailed sets levelFinish, asks for scene 0, shows the main menu
		// panel without the settings panel and restarts time.
		Time.timeScale = 0;
		c.LevelFailed();
		Assert.True(RCCResetScene.levelFinish);
		Assert.Equal("0", Application.requestedLevel);
		Assert.True(m.panelMainMenu.activeSelf);
		Assert.False(m.panelSetting.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void L7_MissionsStoreTheirLevelAndUnlockTheNextOnlyFromTheHighest()
	{
		RCCResetScene c = Control();
		// Each mission loader asks for the scene one above its number, so mission 1 loads "2" and
		// mission 6 loads "7". The value stored under KEY_CURRENT_MISSION_LEVEL follows the scene.
		c.LoadLevel1();
		Assert.Equal("2", Application.requestedLevel);
		c.LoadLeve2();
		c.LoadLevel3();
		c.LoadLevel4();
		c.LoadLevel5();
		Assert.Equal(6, PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL));
		c.LoadLevel6();
		Assert.Equal("7", Application.requestedLevel);
		Assert.Equal(7, PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL));
		c.LoadLevel7();
		Assert.Equal("8", Application.requestedLevel);
		Assert.Equal(8, PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL));
		// Unlocking adds a mission only when the current one is the highest unlocked: 2 of 3
		// leaves 3, 3 of 3 gives 4, and 6 of 6 leaves 6, so the count stops at 6.
		PlayerPrefs.SetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS, 3);
		PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, 2);
		c.UnlockNextMissionLevel();
		Assert.Equal(3, PlayerPrefs.GetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS));
		PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, 3);
		c.UnlockNextMissionLevel();
		Assert.Equal(4, PlayerPrefs.GetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS));
		PlayerPrefs.SetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS, 6);
		PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, 6);
		c.UnlockNextMissionLevel();
		Assert.Equal(6, PlayerPrefs.GetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS));
	}

	/// <summary>The player's car with the vehicle package's camera, ready for a crash script.</summary>
	GameObject Car()
	{
		// Both components set their static instance in Awake, and the crash tests read those
		// instances to see the camera and controller turned off.
		Host.Add<RCCCarCamera>(Host.Obj("CarCamera", tag: "MainCamera"));
		GameObject car = Host.Obj("Car", tag: "Ourplayer");
		Host.Add<RCCCarControllerV2>(car);
		return car;
	}

	[Fact]
	public void L8_AFailCrashShowsGameOverAndStopsTheCar()
	{
		GameObject car = Car();
		failed f = Host.Add<failed>(car, x =>
		{
			x.GameOver = Host.Obj("GameOver", active: false);
			x.fireexplotion = Host.Obj("Fire", active: false);
		});
		GameObject wall = Tagged("fail");
		PlayerLoop.Open();
		Host.Collide(car, wall);
		// A fail crash slows time to 0.3 and mutes the sound at once. Game over and fire show by
		// 0.2 s while the camera still runs, and both the camera and the controller are off by 1.6
		// s.
		Assert.Equal(0.3f, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		PlayerLoop.Run(0.2f);
		Assert.True(f.GameOver.activeSelf && f.fireexplotion.activeSelf);
		Assert.True(RCCCarCamera.instance.enabled);
		PlayerLoop.Run(1.4f);
		Assert.False(RCCCarCamera.instance.enabled || RCCCarControllerV2.instance.enabled);
	}

	[Fact]
	public void L8_ARoadCrashShowsGameOverAndStopsTheCar()
	{
		GameObject car = Car();
		logs_Collide l = Host.Add<logs_Collide>(car, x => x.GameOver = Host.Obj("GameOver", active: false));
		GameObject log = Tagged("roadColider");
		PlayerLoop.Open();
		Host.Collide(car, log);
		// A road crash slows time to 0.7; game over shows between 0.1 s and 0.2 s, and the car is
		// stopped by 0.8 s.
		Assert.Equal(0.7f, Time.timeScale);
		PlayerLoop.Run(0.1f);
		Assert.False(l.GameOver.activeSelf);
		PlayerLoop.Run(0.1f);
		Assert.True(l.GameOver.activeSelf);
		PlayerLoop.Run(0.6f);
		Assert.False(RCCCarCamera.instance.enabled || RCCCarControllerV2.instance.enabled);
	}

	[Fact]
	public void L8_FailedTriggerAndCollisionFreezeTheLevel()
	{
		GameObject car = Car();
		FailedTrue f = Host.Add<FailedTrue>(car, x => x.FaildePanel = Host.Obj("Failed", active: false));
		GameObject water = Tagged("Failed"), truck = Tagged("DalrelixFailed");
		PlayerLoop.Open();
		Host.Trigger(car, water);
		// The Failed trigger needs a frame before the panel shows, while the DalrelixFailed
		// collision acts at once. Each one freezes time, and together they ask for four ads.
		PlayerLoop.Frame();
		Assert.True(f.FaildePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		f.FaildePanel.SetActive(false);
		Time.timeScale = 1;
		Host.Collide(car, truck);
		Assert.True(f.FaildePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(4, Ads);
	}

	[Fact]
	public void L8_HealthTakesDamageSwapsHintsAndFails()
	{
		GameObject car = Car();
		player_health h = Host.Add<player_health>(car, p =>
		{
			p.GameOver = Host.Obj("GameOver", active: false);
			p.fireexplotion = Host.Obj("Fire", active: false);
			p.health_slider = Host.Add<UnityEngine.UI.Slider>(Host.Obj("Health"));
			Host.Add<Probe>(p.Explosion = Host.Obj("Explosion"));
			p.CarColide = Host.Obj("CarSpot").transform;
			p.CarColide.position = new Vector3(0, 0, 50);
			p.CarDestroy = Host.Obj("Traffic");
			p.Number1 = Host.Obj("N1");
			p.Number2 = Host.Obj("N2", active: false);
			p.Number3 = Host.Obj("N3");
			p.Wrongtxt = Host.Obj("Wrong", active: false);
			// The five free and five cube hint fields each share one object, so the checks on
			// freetxt1 and cubetxt1 cover all five.
			p.freetxt1 = p.freetxt2 = p.freetxt3 = p.freetxt4 = p.freetxt5 = Host.Obj("Free", active: false);
			p.cubetxt1 = p.cubetxt2 = p.cubetxt3 = p.cubetxt4 = p.cubetxt5 = Host.Obj("Cube");
		});
		GameObject traffic = Tagged("traffic"), wrong = Tagged("wrongepaths"), tractor = Tagged("Tracter");
		PlayerLoop.Open();
		Host.Collide(car, traffic);
		// A traffic hit sets health to 65, hides the traffic car and hint numbers 1 and 3, and
		// shows number 2.
		Assert.Equal(65, h.max_health);
		Assert.Equal(65, h.health_slider.value);
		Assert.False(h.CarDestroy.activeSelf || h.Number1.activeSelf || h.Number3.activeSelf);
		Assert.True(h.Number2.activeSelf);
		// The explosion object carries a Probe, so its copy shows up in Probe.woken under Unity's
		// "(Clone)" naming, at the collide spot's z of 50.
		Probe boom = Assert.Single(Probe.woken, p => p.name == "Explosion(Clone)");
		Assert.Equal(50, boom.transform.position.z);
		Host.Collide(car, wrong);
		// A wrong-path hit shows the wrong text and the free hint and hides the cube hint.
		Assert.True(h.Wrongtxt.activeSelf && h.freetxt1.activeSelf);
		Assert.False(h.cubetxt1.activeSelf);
		Host.Collide(car, tractor);
		// A tractor hit slows time to 0.4, shows game over and fire by 0.1 s, and stops the
		// controller by 1.3 s.
		Assert.Equal(0.4f, Time.timeScale);
		PlayerLoop.Run(0.1f);
		Assert.True(h.GameOver.activeSelf && h.fireexplotion.activeSelf);
		PlayerLoop.Run(1.2f);
		Assert.False(RCCCarControllerV2.instance.enabled);
	}

	[Fact]
	public void L9_HintsAdvance()
	{
		GameObject car = Host.Obj("Car");
		GameObject[] hints = { Host.Obj("H1"), Host.Obj("H2", active: false), Host.Obj("H3", active: false), Host.Obj("H4") };
		FinishScript f = Host.Add<FinishScript>(car, s => { s.TrigrHit1 = hints[0]; s.TrigrHit2 = hints[1]; s.TrigrHit3 = hints[2]; s.TrigrHit4 = hints[3]; });
		// Both hint scripts sit on the car and share the same four hint objects, so each trigger
		// reaches both.
		ScriptFailed s2 = Host.Add<ScriptFailed>(car, s => { s.TrigrHit1 = hints[0]; s.TrigrHit2 = hints[1]; s.TrigrHit3 = hints[2]; s.TrigrHit4 = hints[3]; });
		GameObject touch1 = Tagged("finishTouch1"), touch2 = Tagged("FailedTouch2");
		PlayerLoop.Open();
		Host.Trigger(car, touch1);
		// finishTouch1 hides H1 and H4 and shows H2.
		Assert.Equal(new[] { false, true, false, false }, System.Array.ConvertAll(hints, h => h.activeSelf));
		hints[3].SetActive(true);
		Host.Trigger(car, touch2);
		// With H4 shown again, FailedTouch2 hides H2 and shows H3, leaving H4 on.
		Assert.Equal(new[] { false, false, true, true }, System.Array.ConvertAll(hints, h => h.activeSelf));
	}

	[Fact]
	public void L9_TheTruckCrashDropsTheStonesAndRemovesTheTrap()
	{
		GameObject trap = Host.Obj("Trap");
		Rocks r = Host.Add<Rocks>(trap, x =>
		{
			x.Stone = new GameObject[5];
			for (int i = 0; i < 5; i++)
				Host.Add<Rigidbody>(x.Stone[i] = Host.Obj("Stone" + i), b => { b.useGravity = false; b.isKinematic = true; });
			x.StoneAlertPanel = Host.Obj("Alert", active: false);
			x.arrow = Host.Obj("Arrow", active: false);
			x.colider = Host.Obj("Blocker");
		});
		GameObject truck = Tagged("truckcrash");
		PlayerLoop.Open();
		// The trigger comes from the trap's side, with the truck. The blocker goes away, every
		// stone is expected to fall (the first and last are checked), and the alert shows.
		Host.Trigger(trap, truck);
		Assert.False(r.colider.activeSelf);
		Assert.True(r.Stone[0].GetComponent<Rigidbody>().useGravity);
		Assert.False(r.Stone[4].GetComponent<Rigidbody>().isKinematic);
		Assert.True(r.StoneAlertPanel.activeSelf);
		PlayerLoop.Run(4.02f);
		// The alert gives way to the arrow by 4.02 s, and the trap is destroyed between 4.02 s and
		// 5.04 s; the last check relies on a destroyed Unity object converting to false.
		Assert.False(r.StoneAlertPanel.activeSelf);
		Assert.True(r.arrow.activeSelf);
		Assert.True(trap);
		PlayerLoop.Run(1.02f);
		Assert.False(trap);
	}

	[Fact]
	public void L9_HurdlesSwitchTheirColliderAndTheCountdownStopsSteering()
	{
		Open();
		Hurdle h = Host.Add<Hurdle>(level.obstacle);
		// The hurdle events switch the obstacle's BoxCollider off and then on.
		h.EventHurdleoff();
		Assert.False(level.obstacle.GetComponent<BoxCollider>().enabled);
		h.EventHurdleon();
		Assert.True(level.obstacle.GetComponent<BoxCollider>().enabled);
		// Starting the countdown is expected to take steering away; the script sits on the finish
		// object only so it has somewhere to live.
		Host.Add<Numbersfade>(level.finish).Startcount();
		Assert.False(Steering);
	}

	[Fact]
	public void L10_GamePlayButtonsLoadTheirScenes()
	{
		PlayerLoop.NewScene(5);
		GamePlayGUI g = Host.Add<GamePlayGUI>(Host.Obj("GUI"));
		PlayerLoop.Open();
		// In scene 5, restart reloads "5", home asks for "1" and next asks for "0".
		g.GUIButton("restart");
		Assert.Equal("5", Application.requestedLevel);
		g.GUIButton("home");
		Assert.Equal("1", Application.requestedLevel);
		g.GUIButton("next");
		Assert.Equal("0", Application.requestedLevel);
	}
}
