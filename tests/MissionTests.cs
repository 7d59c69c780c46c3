/*
 * Tests the mission-mode menus: MainMenu panels, UnlockLevels level selection, the return from a
 * level through RCCResetScene, and JeepSelection bike browsing. Builders create each component on
 * Host objects and wire its panels inside the Add callback, before the component wakes.
 * BuildMainMenu and BuildLevelSelection then call PlayerLoop.Open() and run one frame, so start-up
 * code has run before any assert. Tests that build more than one scene call PlayerLoop.NewScene
 * between builds. Static flags such as RCCResetScene.levelFinish carry state from one scene to the
 * next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>The mission menu with its sound switches and panels, not yet woken.</summary>
	public static MainMenu AddMainMenu()
	{
		GameObject go = Host.Obj("MainMenu");
		MenuScene.Settings(go);
		return Host.Add<MainMenu>(go, mm =>
		{
			// Only the main panel is created active; setting, selection and quit start hidden.
			mm.panelMainMenu = Host.Obj("Main", go);
			mm.panelSetting = Host.Obj("Setting", go, false);
			mm.panelSelection = Host.Obj("Selection", go, false);
			mm.panelQuit = Host.Obj("Quit", go, false);
		});
	}

	/// <summary>
	/// One frame after opening lets MainMenu's start-up write the default mission preferences that
	/// MM1 asserts.
	/// </summary>
	MainMenu BuildMainMenu()
	{
		MainMenu m = AddMainMenu();
		PlayerLoop.Open();
		PlayerLoop.Frame();
		return m;
	}

	UnlockLevels BuildLevelSelection()
	{
		GameObject go = Host.Obj("LevelSelection");
		UnlockLevels u = Host.Add<UnlockLevels>(go, l =>
		{
			// 27 locked and 27 unlocked buttons, one pair per level; the unlocked ones start
			// hidden, so the component itself decides which to show.
			l.buttonLockedLevel = new GameObject[27];
			l.buttonUnlockedLevel = new GameObject[27];
			for (int i = 0; i < 27; i++)
			{
				l.buttonLockedLevel[i] = Host.Obj("Locked" + (i + 1), go);
				l.buttonUnlockedLevel[i] = Host.Obj("Unlocked" + (i + 1), go, false);
			}
			l.PanelMenu = Host.Obj("Menu", go);
			l.PanelShowRoom = Host.Obj("ShowRoom", go, false);
			l.PanelSelection = Host.Obj("Selection", go, false);
			l.PanelSetting = Host.Obj("Setting", go, false);
			l.PanelLoading = Host.Obj("Loading", go, false);
			l.PanelQuite = Host.Obj("Quit", go, false);
		});
		PlayerLoop.Open();
		PlayerLoop.Frame();
		return u;
	}

	[Fact]
	public void MM1_MissionMenuPanels()
	{
		MainMenu m = BuildMainMenu();
		// A fresh start stores MISSION_LEVEL_1 as the unlocked count and creates the
		// current-mission key.
		Assert.Equal(GameConstants.MISSION_LEVEL_1, PlayerPrefs.GetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS));
		Assert.True(PlayerPrefs.HasKey(GameConstants.KEY_CURRENT_MISSION_LEVEL));
		m.ShowSettingMenu();
		Assert.True(m.panelSetting.activeSelf);
		Assert.False(m.panelMainMenu.activeSelf);
		m.ShowSelectionMenu();
		Assert.True(m.panelSelection.activeSelf);
		Assert.False(m.panelSetting.activeSelf);
		m.ShowMainMenu();
		Assert.True(m.panelMainMenu.activeSelf);
		Assert.False(m.panelSelection.activeSelf);
		// Settings() and Play() are expected to act like ShowSettingMenu and ShowSelectionMenu;
		// Play must also leave main, setting and quit hidden.
		m.Settings();
		Assert.True(m.panelSetting.activeSelf);
		Assert.False(m.panelMainMenu.activeSelf);
		m.Play();
		Assert.True(m.panelSelection.activeSelf);
		Assert.False(m.panelMainMenu.activeSelf || m.panelSetting.activeSelf || m.panelQuit.activeSelf);
	}

	[Fact]
	public void MM1_EscapeFollowsTheCurrentPanel()
	{
		MainMenu m = BuildMainMenu();
		// Escape() keeps main from main and stays on selection from selection, but returns to main
		// from settings.
		Escape();
		Assert.True(m.panelMainMenu.activeSelf);
		m.Play();
		Escape();
		Assert.True(m.panelSelection.activeSelf);
		m.Settings();
		Escape();
		Assert.True(m.panelMainMenu.activeSelf);
		Assert.False(m.panelSetting.activeSelf || m.panelSelection.activeSelf);
	}

	[Fact]
	public void MM1_QuitPanelFreezesTimeAndNoUndoesIt()
	{
		MainMenu m = BuildMainMenu();
		m.ShowQuitPanel();
		Assert.True(m.panelQuit.activeSelf);
		// Time still runs after 0.2 s and is frozen by 0.4 s. Escape() then leaves the quit panel
		// open, and only NoToQuit restores timeScale 1.
		PlayerLoop.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		PlayerLoop.Run(0.2f);
		Assert.Equal(0, Time.timeScale);
		Escape();
		Assert.True(m.panelQuit.activeSelf);
		m.NoToQuit();
		Assert.Equal(1, Time.timeScale);
		Assert.True(m.panelMainMenu.activeSelf);
		Assert.False(m.panelQuit.activeSelf);
	}

	[Fact]
	public void MM1_AfterAFinishedLevelTheMenuOpensOnTheMissions()
	{
		// levelFinish is static and set before the build, so the menu opens on selection and
		// Escape() keeps it there.
		RCCResetScene.levelFinish = true;
		MainMenu m = BuildMainMenu();
		Assert.True(m.panelSelection.activeSelf);
		Assert.False(m.panelMainMenu.activeSelf || m.panelSetting.activeSelf);
		Escape();
		Assert.True(m.panelSelection.activeSelf);
	}

	[Fact]
	public void MM2_StartingAMissionStoresItAndLoadsTheLoadingScene()
	{
		MainMenu m = BuildMainMenu();
		// LoadLevel3 stores MISSION_LEVEL_3 and requests the "LoadingLevel" scene, not the mission
		// itself. YesToQuit, called with the missions-menu value stored, resets the current
		// mission to MISSION_LEVEL_MAIN_MENU.
		m.LoadLevel3();
		Assert.Equal(GameConstants.MISSION_LEVEL_3, PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL));
		Assert.Equal("LoadingLevel", Application.requestedLevel);
		PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_MISSION_LEVELS_MENU);
		m.YesToQuit();
		Assert.True(Application.quitRequested);
		Assert.Equal(GameConstants.MISSION_LEVEL_MAIN_MENU, PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL));
	}

	[Fact]
	public void U1_LevelButtonsFollowTheUnlockedCount()
	{
		UnlockLevels u = BuildLevelSelection();
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedLevels"));
		Assert.True(u.buttonUnlockedLevel[0].activeSelf);
		Assert.False(u.buttonLockedLevel[0].activeSelf);
		Assert.True(u.buttonLockedLevel[1].activeSelf);
		// Each pass rebuilds in a new scene with stored from 2 to 8. Buttons 0 to stored-1 show
		// unlocked and button stored stays locked; for example, with stored = 3, indexes 0 to 2
		// unlock and index 3 is locked.
		for (int stored = 2; stored <= 8; stored++)
		{
			PlayerLoop.NewScene(1);
			PlayerPrefs.SetInt("unlockedLevels", stored);
			u = BuildLevelSelection();
			for (int i = 0; i < stored; i++)
			{
				Assert.True(u.buttonUnlockedLevel[i].activeSelf);
				Assert.False(u.buttonLockedLevel[i].activeSelf);
			}
			Assert.False(u.buttonUnlockedLevel[stored].activeSelf);
			Assert.True(u.buttonLockedLevel[stored].activeSelf);
		}
	}

	[Fact]
	public void U2_AnUnlockedLevelLoadsAndALockedOneDoesNot()
	{
		// With 5 unlocked, level 6 requests no scene and selection stays open, while level 3 loads
		// and hides selection. A frame is run before each of those checks.
		PlayerPrefs.SetInt("unlockedLevels", 5);
		UnlockLevels u = BuildLevelSelection();
		u.SelectionMenu();
		u.Select_level6();
		PlayerLoop.Frame();
		Assert.Null(Application.requestedLevel);
		Assert.True(u.PanelSelection.activeSelf);
		u.Select_level3();
		PlayerLoop.Frame();
		Assert.Equal("3", Application.requestedLevel);
		Assert.True(u.PanelLoading.activeSelf);
		Assert.False(u.PanelSelection.activeSelf);
		u.Select_level1();
		Assert.Equal("1", Application.requestedLevel);
	}

	[Fact]
	public void U2_LoadLevelShowsTheLoadingPanelAfterItsDelay()
	{
		UnlockLevels u = BuildLevelSelection();
		u.SelectionMenu();
		// Loading is not shown after the first 0.02 s frame but is shown after the second, so its
		// delay lies between 0.02 and 0.04 s.
		u.Load_level();
		PlayerLoop.Frame(0.02f);
		Assert.False(u.PanelLoading.activeSelf);
		PlayerLoop.Frame(0.02f);
		Assert.True(u.PanelLoading.activeSelf);
		Assert.False(u.PanelSelection.activeSelf);
	}

	[Fact]
	public void U3_SelectionPanelsAndTheReturnFromALevel()
	{
		UnlockLevels u = BuildLevelSelection();
		u.ShowRoom();
		Assert.True(u.PanelShowRoom.activeSelf);
		Assert.False(u.PanelMenu.activeSelf);
		u.SettingMenu();
		Assert.True(u.PanelSetting.activeSelf);
		u.CrossClick();
		Assert.True(u.PanelMenu.activeSelf);
		Assert.False(u.PanelSetting.activeSelf);
		u.SelectionMenu();
		Assert.True(u.PanelSelection.activeSelf);
		// Called only to check that MainMenu() afterwards still returns to the menu with the other
		// panels hidden.
		u.levelSelectionPanel("forward");
		u.MainMenu();
		Assert.True(u.PanelMenu.activeSelf);
		Assert.False(u.PanelShowRoom.activeSelf || u.PanelSelection.activeSelf);

		// In scene 2, reset() requests scene "0" and sets the static levelFinish; the selection
		// rebuilt in scene 0 then opens on its selection panel instead of the menu.
		PlayerLoop.NewScene(2);
		GameObject go = Host.Obj("Scripts");
		Host.Add<RCCResetScene>(go);
		PlayerLoop.Open();
		go.GetComponent<RCCResetScene>().reset();
		Assert.Equal("0", Application.requestedLevel);
		Assert.True(RCCResetScene.levelFinish);
		PlayerLoop.NewScene(0);
		u = BuildLevelSelection();
		Assert.True(u.PanelSelection.activeSelf);
		Assert.False(u.PanelMenu.activeSelf);
	}

	[Fact]
	public void J1_NextBikeShowsBuyOrSelectAndStopsAtTheLast()
	{
		// Only bike3 is marked owned, so bike 2 (index 1) shows Buy and bike 3 shows Select. A
		// third next stays on the last bike instead of wrapping.
		PlayerPrefs.SetInt("bike3", 1);
		GameObject go = Host.Obj("BikeSelection");
		JeepSelection j = Host.Add<JeepSelection>(go, s =>
		{
			s.bikes = new[] { Host.Obj("Bike1", go), Host.Obj("Bike2", go, false), Host.Obj("Bike3", go, false) };
			s.buyBtn = Host.Obj("Buy", go, false);
			s.select = Host.Obj("Select", go);
		});
		PlayerLoop.Open();
		j.next();
		Assert.True(j.bikes[1].activeSelf);
		Assert.False(j.bikes[0].activeSelf);
		Assert.True(j.buyBtn.activeSelf);
		Assert.False(j.select.activeSelf);
		j.next();
		Assert.True(j.bikes[2].activeSelf);
		Assert.True(j.select.activeSelf);
		Assert.False(j.buyBtn.activeSelf);
		j.next();
		Assert.True(j.bikes[2].activeSelf);
		Assert.False(j.bikes[0].activeSelf || j.bikes[1].activeSelf);
	}
}
