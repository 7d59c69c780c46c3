/*
 * Drives the car-menu scene through MenuUserInterface and checks the resulting panels, car choice,
 * cash labels and stored preferences. Each test calls Open(), which builds a fresh MenuScene,
 * advances one frame and keeps the scene and menu in fields that later calls read. The tests then
 * issue string commands to MenuUI, call button methods directly or use Escape(). Delayed changes
 * are checked by advancing PlayerLoop by seconds. Saved values are read both from PlayerPrefs and
 * from the text of its file.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Set by Open(); a second Open() in the same test replaces both, which G1 uses to check that
	/// settings survive a rebuild.
	/// </summary>
	MenuScene scene;
	MenuUserInterface menu;

	/// <summary>
	/// Runs one frame before reading scene.menu, so the asserts in M4 and M5 see the state after
	/// the scene's first frame, not before it.
	/// </summary>
	MenuUserInterface Open()
	{
		scene = new MenuScene();
		PlayerLoop.Frame();
		return menu = scene.menu;
	}

	/// <summary>
	/// Index of the first active car, or -1 when none is active; with cars {off, on, off} it
	/// returns 1.
	/// </summary>
	static int Shown(GameObject[] cars) { return System.Array.FindIndex(cars, c => c.activeSelf); }

	[Fact]
	public void M1_PlayOpensShowroomASecondLaterAndEscapeGoesBack()
	{
		Open();
		// Camera-to-car distance taken before play, so the later assert can check that the camera
		// ends up closer to car1.
		float before = (menu.cam.transform.position - menu.car1.transform.position).magnitude;
		menu.MenuUI("play");
		// At 0.9 s the menu is hidden and the showroom shown but not its panel; another 0.2 s (1.1
		// s in all) passes the one-second mark and the panel appears.
		PlayerLoop.Run(0.9f);
		Assert.False(menu.MenuPanel.activeSelf);
		Assert.True(menu.ShowRoom.activeSelf);
		Assert.False(menu.ShowroomPanel.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(menu.ShowroomPanel.activeSelf);
		Assert.True((menu.cam.transform.position - menu.car1.transform.position).magnitude < before);
		Escape();
		Assert.True(menu.MenuPanel.activeSelf);
		Assert.False(menu.ShowRoom.activeSelf);
	}

	[Fact]
	public void M1_EscapeWalksOnePanelBackFromEachPanel()
	{
		Open();
		Escape();
		Assert.True(menu.ExitPanel.activeSelf);
		Assert.False(menu.MenuPanel.activeSelf);
		Escape();
		Assert.True(menu.MenuPanel.activeSelf);
		Assert.False(menu.ExitPanel.activeSelf);
		menu.MenuUI("levels");
		Escape();
		Assert.True(menu.ShowRoom.activeSelf && menu.ShowroomPanel.activeSelf);
		Assert.False(menu.LevelsPanel.activeSelf);
		// ShowRoom is hidden and Settings shown directly, so the next Escape() starts from the
		// Settings panel alone.
		menu.ShowRoom.SetActive(false);
		menu.SettingsPanel.SetActive(true);
		Escape();
		Assert.True(menu.MenuPanel.activeSelf);
		Assert.False(menu.SettingsPanel.activeSelf);
	}

	[Fact]
	public void M1_ButtonsSwitchTheirPanels()
	{
		Open();
		// Strings are passed exactly as the buttons send them; "cross" and "Cros" are separate
		// commands: the first only closes the exit panel, the second opens the showroom panel.
		menu.MenuUI("Store");
		Assert.True(menu.StorePanel.activeSelf);
		Assert.False(menu.MenuPanel.activeSelf);
		menu.MenuUI("Storeback");
		Assert.True(menu.ShowroomPanel.activeSelf && menu.ShowRoom.activeSelf);
		Assert.False(menu.StorePanel.activeSelf);
		menu.MenuUI("levels");
		menu.MenuUI("back1");
		Assert.True(menu.ShowroomPanel.activeSelf);
		Assert.False(menu.LevelsPanel.activeSelf);
		menu.MenuUI("exit");
		Assert.True(menu.ExitPanel.activeSelf);
		menu.MenuUI("no");
		Assert.True(menu.MenuPanel.activeSelf && menu.MainAd.activeSelf);
		Assert.False(menu.ExitPanel.activeSelf);
		menu.MenuUI("exit");
		menu.MenuUI("cross");
		Assert.False(menu.ExitPanel.activeSelf);
		menu.MenuUI("Cros");
		Assert.True(menu.ShowroomPanel.activeSelf);
		Assert.False(menu.MenuPanel.activeSelf);
		// Switched on directly so that "failedVideo" can be seen to close it.
		menu.VideoFailedPanel.SetActive(true);
		menu.MenuUI("failedVideo");
		Assert.False(menu.VideoFailedPanel.activeSelf);
		menu.MenuUI("close");
		// Child index 1 of WatchVideoPanel is the part that "close" is expected to hide.
		Assert.False(menu.WatchVideoPanel.transform.GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void M1_BackFromTheMenuOpensExitAndAfterANextLevelReturnsToTheMenu()
	{
		Open();
		menu.MenuUI("back");
		Assert.True(menu.ExitPanel.activeSelf);
		Assert.False(menu.MenuPanel.activeSelf);
		// With the static isnext false, "back" opened the exit panel; set to true, "back" from
		// levels returns to the menu instead.
		GameDesign.isnext = true;
		menu.MenuUI("levels");
		menu.MenuUI("back");
		Assert.True(menu.MenuPanel.activeSelf);
		Assert.False(menu.LevelsPanel.activeSelf);
	}

	[Fact]
	public void M2_NextShowsTheLockedCarWithItsPriceAndPrevWraps()
	{
		Open();
		// CarSelected counts cars from 1 while carRoom indexes from 0, so car 2 shows index 1.
		// Next gives car 2, prev gives car 1, prev again wraps to car 3 (index 2, "3000 $"), and
		// next wraps back to car 1.
		menu.MenuUI("next");
		Assert.Equal(2, MenuUserInterface.CarSelected);
		Assert.Equal(1, Shown(menu.carRoom));
		Assert.True(menu.Lock.activeSelf);
		Assert.False(menu.Play.activeSelf);
		Assert.Equal("2000 $", menu.LevelNeededTounlock.text);
		menu.MenuUI("prev");
		Assert.True(menu.Play.activeSelf);
		Assert.False(menu.Lock.activeSelf);
		menu.MenuUI("prev");
		Assert.Equal(3, MenuUserInterface.CarSelected);
		Assert.Equal(2, Shown(menu.carRoom));
		Assert.Equal("3000 $", menu.LevelNeededTounlock.text);
		menu.MenuUI("next");
		Assert.Equal(1, MenuUserInterface.CarSelected);
		Assert.Equal(0, Shown(menu.carRoom));
	}

	[Fact]
	public void M2_ShowroomArrowsStayWithinTheThreeCars()
	{
		Open();
		// Four presses each way check the bounds: dummyCarNo stops at 2 going forward and at 0
		// going back, rather than wrapping as next and prev do through MenuUI.
		for (int i = 0; i < 4; i++) menu.nextBtn();
		Assert.Equal(2, menu.dummyCarNo);
		Assert.Equal(2, Shown(menu.carRoom));
		for (int i = 0; i < 4; i++) menu.prvBtn();
		Assert.Equal(0, menu.dummyCarNo);
		Assert.Equal(0, Shown(menu.carRoom));
	}

	[Fact]
	public void M3_BuyTakesThePriceOnlyWithEnoughCash()
	{
		// 1999 is one below car 2's price of 2000, so the first Buy changes nothing; with 2500 the
		// second Buy leaves 2500 - 2000 = 500.
		PlayerPrefs.SetInt("Cash", 1999);
		Open();
		menu.MenuUI("next");
		menu.MenuUI("Buy");
		Assert.Equal(1999, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerCar2"));
		Assert.True(menu.Lock.activeSelf);
		Assert.Equal("1999 $", menu.LivesText[0].text);
		PlayerPrefs.SetInt("Cash", 2500);
		menu.MenuUI("Buy");
		Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerCar2"));
		Assert.True(menu.Play.activeSelf);
		Assert.False(menu.Lock.activeSelf);
		Assert.Equal("500 $", menu.LivesText[0].text);
		Assert.Equal("500 $", menu.LivesText[1].text);
		// The file at PlayerPrefs.path is read to check that the purchase was written out as
		// tab-separated key and value, not only held in memory.
		Assert.Contains("PlayerCar2\t1", File.ReadAllText(PlayerPrefs.path));
		Assert.Contains("Cash\t500", File.ReadAllText(PlayerPrefs.path));
	}

	[Fact]
	public void M4_CashIsCreatedOnFirstLaunchAndShownOnBothLabels()
	{
		Open();
		Assert.True(PlayerPrefs.HasKey("Cash"));
		Assert.Equal("0 $", menu.LivesText[0].text);
		PlayerPrefs.SetInt("Cash", 700);
		// After 1.1 s of frames, both labels show the value that was set directly in PlayerPrefs.
		PlayerLoop.Run(1.1f);
		Assert.Equal("700 $", menu.LivesText[0].text);
		Assert.Equal("700 $", menu.LivesText[1].text);
		// refresh_cash writes the second label without the " $" suffix; SetLives then writes both
		// labels with it.
		menu.refresh_cash();
		Assert.Equal("700", menu.LivesText[1].text);
		menu.SetLives();
		Assert.Equal("700 $", menu.LivesText[0].text);
		Assert.Equal("700 $", menu.LivesText[1].text);
	}

	[Fact]
	public void M5_UnlockedLevelsShowAndANextLevelOpensTheList()
	{
		// With two stored levels, the first two buttons show unlocked and the third stays locked.
		// Setting isnext before Open() makes the scene start on the levels list with the main ad
		// hidden.
		PlayerPrefs.SetInt("levels", 2);
		GameDesign.isnext = true;
		Open();
		Assert.True(scene.levels[0].activeSelf && scene.levels[1].activeSelf);
		Assert.False(scene.lockedLevels[0].activeSelf || scene.lockedLevels[1].activeSelf);
		Assert.False(scene.levels[2].activeSelf);
		Assert.True(scene.lockedLevels[2].activeSelf);
		Assert.True(menu.LevelsPanel.activeSelf);
		Assert.False(menu.MainAd.activeSelf);
	}

	[Fact]
	public void M6_SelectingALevelLoadsItAndAsksForAnAd()
	{
		Open();
		// Selecting level 3 stores it in the static Level, shows Loading, requests scene "3" and
		// logs both ad calls to Out.
		menu.LevelToSelect(3);
		Assert.Equal(3, MenuUserInterface.Level);
		Assert.True(menu.Loading.activeSelf);
		Assert.Equal("3", Application.requestedLevel);
		Assert.Contains("[ads] show interstitial", Out.ToString());
		Assert.Contains("[ads] hide banner", Out.ToString());
	}

	[Fact]
	public void M7_ResetLeavesHundredCashNoLevelsAndOnlyTheFirstCar()
	{
		// Set before Open() so that the reset has something to clear; afterwards only car 1 is
		// owned and cash is 100, both in memory and in the file.
		PlayerPrefs.SetInt("Cash", 5000);
		PlayerPrefs.SetInt("levels", 4);
		PlayerPrefs.SetInt("PlayerCar3", 1);
		Open();
		menu.ResetGameFunc();
		Assert.Contains("Cash\t100", File.ReadAllText(PlayerPrefs.path));
		Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("levels"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerCar1"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerCar3"));
	}

	[Fact]
	public void M8_AfterRemovingAdsNoAdIsAskedFor()
	{
		Open();
		// After removeAds, the exit, cancel and level-select paths all run, and Ads must stay 0.
		menu.removeAds();
		menu.MenuUI("back");
		menu.MenuUI("no");
		menu.LevelToSelect(2);
		Assert.Equal(0, Ads);
	}

	[Fact]
	public void M9_LinksOpenTheirPagesAndYesQuits()
	{
		Open();
		// Three URL openings are expected; the third, from RatuUsFunc, contains "details?id=".
		menu.MenuUI("MoreGames");
		menu.MoreGamesFunc();
		menu.RatuUsFunc();
		Assert.Equal(3, Application.openedURLs.Count);
		Assert.Contains("details?id=", Application.openedURLs[2]);
		menu.MenuUI("yes");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void G1_SwitchesStartOnFlipSaveAndAreRestored()
	{
		// Sound and music start on with ON sprites. Both toggles switch the sprites to OFF, stop
		// the music and disable the click source, so PlayClickSound stays silent. A second Open()
		// checks that music stays off, and toggling back plays the click and the music and stores
		// GameConstants.ON.
		Open();
		GameSettings settings = scene.settings;
		Assert.True(scene.music.isPlaying);
		Assert.Equal("ON", settings.buttonSoundon.GetComponent<UnityEngine.UI.Image>().sprite.name);
		settings.ToggleSoundButton();
		settings.ToggleMusicButton();
		Assert.Equal("OFF", settings.buttonSoundon.GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.Equal("OFF", settings.buttonMusicon.GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.False(scene.music.isPlaying);
		Assert.False(settings.audioSourceClickSound.enabled);
		settings.PlayClickSound();
		Assert.False(settings.audioSourceClickSound.isPlaying);
		Open();
		Assert.False(scene.music.isPlaying);
		Assert.Equal("OFF", scene.settings.buttonMusicon.GetComponent<UnityEngine.UI.Image>().sprite.name);
		scene.settings.ToggleSoundButton();
		Assert.True(scene.settings.audioSourceClickSound.isPlaying);
		scene.settings.ToggleMusicButton();
		Assert.True(scene.music.isPlaying);
		Assert.Equal(GameConstants.ON, PlayerPrefs.GetInt(GameConstants.KEY_BACKGROUND_MUSIC_ON_AND_OFF));
	}
}
