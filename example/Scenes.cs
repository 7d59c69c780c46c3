/*
 * Builds the menu and level scenes object by object. Each constructor first calls
 * PlayerLoop.NewScene, which empties the previous scene and holds back Awake. It then creates the
 * objects with Host, attaches the game's scripts, fills their fields in Host.Add's setter and ends
 * with PlayerLoop.Open, which wakes the behaviours of active objects. Because nothing wakes before
 * Open, every field a script reads in Awake or OnEnable is already set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The menu scene's objects, wired as the scene wires them.</summary>
public class MenuScene
{
	public MenuUserInterface menu;
	public GameSettings settings;
	public GameObject[] levels = new GameObject[5], lockedLevels = new GameObject[5];
	public AudioSource music;

	public MenuScene()
	{
		PlayerLoop.NewScene(0);
		GameObject ui = Host.Obj("MenuUI");
		// The MainCamera tag is what Camera.main looks for.
		GameObject camera = Host.Obj("Main Camera", tag: "MainCamera");
		Host.Add<Camera>(camera);
		camera.transform.position = new Vector3(0, 2, -10);
		// Only Car1 starts active, and the next line places the cars at x 0, 5 and 10.
		GameObject[] cars = { Host.Obj("Car1", ui), Host.Obj("Car2", ui, false), Host.Obj("Car3", ui, false) };
		for (int i = 0; i < 3; i++) cars[i].transform.position = new Vector3(i * 5, 0, 0);
		GameObject levelsPanel = Host.Obj("LevelsPanel", ui, false);
		for (int i = 0; i < levels.Length; i++)
		{
			// Level buttons start hidden and their Locked twins shown; Program reads each pair
			// back to call a level open or locked.
			levels[i] = Host.Obj("Level" + (i + 1), levelsPanel, false);
			lockedLevels[i] = Host.Obj("Level" + (i + 1) + "Locked", levelsPanel);
		}
		GameObject watchVideo = Host.Obj("WatchVideoPanel", ui, false);
		Host.Obj("Reward", watchVideo);
		Host.Obj("RewardVideo", watchVideo);
		// The setter runs right after AddComponent, and because loading is on, no Awake has run
		// yet.
		menu = Host.Add<MenuUserInterface>(ui, m =>
		{
			m.LevelsToiteract = new System.Collections.Generic.List<GameObject>(levels);
			m.LockLevelsToiteract = new System.Collections.Generic.List<GameObject>(lockedLevels);
			m.MainAd = Host.Obj("MainAd", ui);
			m.MenuPanel = Host.Obj("MenuPanel", ui);
			m.ShowRoom = Host.Obj("ShowRoom", ui, false);
			m.ShowroomPanel = Host.Obj("ShowroomPanel", ui, false);
			m.LevelsPanel = levelsPanel;
			m.SettingsPanel = Host.Obj("SettingsPanel", ui, false);
			m.ExitPanel = Host.Obj("ExitPanel", ui, false);
			m.Play = Host.Obj("PlayButton", ui);
			m.Lock = Host.Obj("LockButton", ui, false);
			m.Buy = Host.Obj("BuyButton", ui);
			m.VideoFailedPanel = Host.Obj("VideoFailedPanel", ui, false);
			m.WatchVideoPanel = watchVideo;
			m.LevelNeededTounlock = Host.Add<Text>(Host.Obj("PriceLabel", ui));
			m.mainMenu = Host.Add<Animator>(Host.Obj("MainMenuAnimation", ui));
			m.StorePanel = Host.Obj("StorePanel", ui, false);
			m.cam = camera;
			m.carRoom = cars;
			m.car1 = cars[0];
			m.car2 = cars[1];
			m.car3 = cars[2];
			m.Loading = Host.Obj("Loading", ui, false);
			// Program reads index 0 for the cash in the menu and index 1 beside it after a
			// purchase.
			m.LivesText = new[] { Host.Add<Text>(Host.Obj("CashLabel", ui)), Host.Add<Text>(Host.Obj("ShowroomCashLabel", ui)) };
		});
		// Settings is its own root object, outside MenuUI, and its menu music source is kept for
		// Program's check.
		settings = Settings(Host.Obj("Settings"));
		music = settings.audioSourceMenuMusic;
		// Must come last: once loading is off, AddComponent wakes a script before Host.Add's
		// setter fills its fields.
		PlayerLoop.Open();
	}

	/// <summary>The sound and music switches, with their buttons and audio sources.</summary>
	public static GameSettings Settings(GameObject go)
	{
		return Host.Add<GameSettings>(go, s =>
		{
			s.audioSourceMenuMusic = Host.Add<AudioSource>(Host.Obj("MenuMusic", go));
			s.audioSourceClickSound = Host.Add<AudioSource>(Host.Obj("ClickSound", go));
			s.buttonSoundon = Host.Obj("SoundButton", go);
			s.buttonMusicon = Host.Obj("MusicButton", go);
			Host.Add<Image>(s.buttonSoundon);
			Host.Add<Image>(s.buttonMusicon);
			s.oNSprite = new Sprite { name = "ON" };
			s.oFFSprite = new Sprite { name = "OFF" };
		});
	}
}

/// <summary>A level scene's objects: the HUD and its panels, the player's car, a checkpoint, an
/// obstacle and the finish, wired as a level scene wires them.</summary>
public class LevelScene
{
	public GameDesign design;
	public RCCResetScene control;
	public Obstacles clock;
	public GameObject car, checkpoint, marker, obstacle, finish;

	public LevelScene(int index)
	{
		PlayerLoop.NewScene(index);
		GameObject scripts = Host.Obj("Scripts");
		GameObject hud = Host.Obj("HUD", scripts);
		// The fail panel starts hidden, with a shown Buttons child and a hidden RewardPanel.
		GameObject failPanel = Host.Obj("GameFailPanel", scripts, false);
		Host.Obj("Buttons", failPanel);
		Host.Obj("RewardPanel", failPanel, false);
		car = Host.Obj("PlayerCar", tag: "Ourplayer");
		// All three bodies start hidden under the car; Program looks up the selected one in
		// CarsToEnable.
		GameObject[] bodies = { Host.Obj("Body1", car, false), Host.Obj("Body2", car, false), Host.Obj("Body3", car, false) };
		design = Host.Add<GameDesign>(scripts, d =>
		{
			d.CarsToEnable = bodies;
			d.HUD = hud;
			d.GamePausePanel = Host.Obj("GamePausePanel", scripts, false);
			d.GameCompletePanel = Host.Obj("GameCompletePanel", scripts, false);
			d.GameFailPanel = failPanel;
			d.Race = Host.Obj("RaceGear", hud);
			d.Reverse = Host.Obj("ReverseGear", hud, false);
			d.Home = Host.Obj("HomeConfirm", scripts, false);
			d.loading = Host.Obj("Loading", scripts, false);
		});
		// Reuses design's pause panel, so GameDesign must be added first; both scripts hold the
		// same object.
		control = Host.Add<RCCResetScene>(scripts, r =>
		{
			r.PanelPause = design.GamePausePanel;
			r.GameOver = failPanel;
			r.PanelMain = hud;
		});
		// Host.Trigger hands each side the other's Collider, so without this box the checkpoint
		// and the finish would get null for the car.
		Host.Add<BoxCollider>(car);
		Host.Add<RCCCarControllerV2>(car);
		// All of the car's scripts, this one and Bodytrigger included, get each contact that Host
		// sends to the car.
		clock = Host.Add<Obstacles>(car, o =>
		{
			o.gameTime = 90;
			o.watch = Host.Add<Text>(Host.Obj("Clock", hud));
			o.Scripts = scripts;
		});
		marker = Host.Obj("CheckpointMarker", hud, false);
		Host.Add<Bodytrigger>(car, b => b.ischeck = marker);
		checkpoint = Host.Obj("Checkpoint", tag: "Signal");
		checkpoint.transform.position = new Vector3(2, 0, 150);
		Host.Add<BoxCollider>(checkpoint);
		obstacle = Host.Obj("Barrier", tag: "obstacle");
		Host.Add<BoxCollider>(obstacle);
		Host.Add<MeshRenderer>(obstacle).sharedMaterial = new Material("Barrier");
		Host.Add<Animator>(obstacle);
		// Tagged finish and placed at z 400; Program ends the level by triggering the car against
		// it.
		finish = Host.Obj("Finish", tag: "finish");
		finish.transform.position = new Vector3(0, 0, 400);
		Host.Add<BoxCollider>(finish);
		PlayerLoop.Open();
	}
}
