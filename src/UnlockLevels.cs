/*
 * Runs the level-select scene by keeping a stored count of open levels. The count is read once at
 * startup to show an open or a locked button for each level slot, and read again on each gated
 * level click to decide whether a scene loads. Awake runs first: it picks a starting panel from
 * two static flags through deferred Invoke calls and writes the count key on a first run, so later
 * reads find 1 rather than GetInt's default 0. Start also turns the stored mission level into a
 * scene name. The other public methods are UI callbacks that swap active panels and put the global
 * time scale and audio volume back to 1.
 */
using UnityEngine;

using Holoville.HOTween;
using UnityEngine.UI;

/// <summary>
/// Menu controller for the level-selection scene. The persisted "unlockedLevels" pref decides which
/// level buttons show as open, and which Select_levelN calls may load their scenes. It also
/// switches between the menu, showroom, selection, settings, loading and quit panels.
/// </summary>
public class UnlockLevels : MonoBehaviour
{
    private AsyncOperation asyncOp;
    /// <summary>
    /// Paired with buttonUnlockedLevel by index: slot i stands for level i+1, and for each pair
    /// Start touches, it activates one object and deactivates the other. Start indexes slots 0 to 7
    /// for any count from 1 to 8, and slots 0 to count-1 above that. The inspector arrays must hold
    /// that many entries or the lookup throws. A null or destroyed entry is only skipped by the
    /// truthiness checks; its index must still exist.
    /// </summary>
    public GameObject[] buttonLockedLevel;
    /// <summary>
    /// Holds the clickable versions of the same slots; index 0 is level 1, whose handler
    /// Select_level1 loads without consulting the stored count at all.
    /// </summary>
    public GameObject[] buttonUnlockedLevel;
    /// <summary>
    /// The initializer is replaced in Start by the stored current-mission value; PlayerPrefs.GetInt
    /// yields 0 when that key was never written, and that 0 then goes through the same scene-name
    /// mapping as any other number.
    /// </summary>
    private int currentMissionLevel = 1;
    /// <summary>
    /// Start leaves this at 2, and most Select_levelN handlers set it to N+1 right before loading,
    /// for example Select_level9 stores 10; Select_level2 leaves it as it is.
    /// </summary>
    private int level_number = 1;
    /// <summary>
    /// Shown by MainMenu and CrossClick, hidden by ShowRoom, SelectionMenu and SettingMenu. No
    /// single method here sets every panel, so each switch changes only the panels it names and the
    /// rest keep their last active state.
    /// </summary>
    public GameObject PanelMenu;
    public GameObject PanelShowRoom;
    public GameObject PanelSelection;
    public GameObject PanelSetting;
    /// <summary>
    /// Made active by ShowPanelLoading, which every level handler schedules; none of the
    /// menu-switching methods in this class deactivate it again.
    /// </summary>
    public GameObject PanelLoading;
    /// <summary>
    /// Only MainMenu touches this panel, and it only deactivates it.
    /// </summary>
    public GameObject PanelQuite;
    /// <summary>
    /// Static, so a value set before a scene load is still there when this scene's Awake runs.
    /// Awake tests it before istrigger2, so with both true only MainMenu is scheduled. Nothing in
    /// this class clears either flag, so a true value keeps steering every later visit to this
    /// scene.
    /// </summary>
    public static bool istrigger1;
    /// <summary>
    /// Consulted only when istrigger1 is false: true schedules SelectionMenu. With both flags
    /// false, Awake schedules no panel method and the panels stay as the scene saved them.
    /// </summary>
    public static bool istrigger2;
    
    /// <summary>
    /// Static reference to the live menu controller. Unity's overloaded == treats a destroyed
    /// object as null, so after this scene is unloaded and loaded again the new instance's Awake
    /// sees null and takes the slot instead of keeping the stale reference.
    /// </summary>
    public static UnlockLevels Instance = null;

    private bool startLoading =false;
    private bool isLoading =false;
    bool select_level = false;

    private AsyncOperation asyncLoadLevel;
    private Slider sliderLoadingProgressBar;
    /// <summary>
    /// Holds a scene name chosen from GameConstants. Start writes the main-menu name first and then
    /// lets InitializeLoading overwrite it, so a mission level with no mapping keeps the main-menu
    /// name instead of null.
    /// </summary>
    private string levelNameToLoad;

    /// <summary>
    /// Runs before Start on this component, which is why the count key is written here. On a first
    /// run Start and every gated handler then read 1 instead of GetInt's default 0. With 0, no
    /// Start branch would match, and every handler from level 2 up would refuse.
    /// </summary>
    void Awake()
    {
        // Invoke with a zero delay does not call MainMenu during Awake. Unity's invoke scheduler
        // runs it later, after Awake and the count seeding below have finished.
        if (istrigger1)
        {
           Invoke("MainMenu",0f);
        }
        else if (istrigger2)
        {
            // Same deferral as above, for the selection panel, so a returning player can land on
            // the level list without passing through the main menu.
            Invoke("SelectionMenu", 0f);
        }
        if (!PlayerPrefs.HasKey("unlockedLevels"))
        {
            // An existing key is never overwritten, so progress saved by earlier sessions
            // survives. Only a missing key gets the starting value 1, which opens level 1 alone.
            PlayerPrefs.SetInt("unlockedLevels", 1);
        }

        // The first live instance keeps the slot. A second UnlockLevels awakening while the first
        // still exists leaves Instance pointing at the first.
        if (Instance == null)
        {
            Instance = this;
        }
    }

	/// <summary>
	/// Maps a mission-level number onto one of four scene-name constants; the main-menu and
	/// mission-levels-menu numbers share the main-menu scene. Tests run top to bottom and the first
	/// equal constant wins. The method only records a name and a flag and loads nothing itself; the
	/// Select_levelN handlers load by build index and do not read levelNameToLoad.
	/// </summary>
	void InitializeLoading (int missionLevel) 
	{

        if (GameConstants.MISSION_LEVEL_MAIN_MENU == missionLevel ||
            GameConstants.MISSION_LEVEL_MISSION_LEVELS_MENU == missionLevel)
        {
            // Both menu numbers lead here, so arriving with either stored chooses the same
            // main-menu name that Start had already written before the call.
            levelNameToLoad = GameConstants.LEVEL_NAME_MAIN_MENU;
        }
        else if (GameConstants.MISSION_LEVEL_1 == missionLevel)
        {
            // Mission levels 1 to 3 each have their own scene name; these three are the only
            // gameplay scenes this mapping knows.
            levelNameToLoad = GameConstants.LEVEL_NAME_MISSION_LEVEL_1;
        }

        else if (GameConstants.MISSION_LEVEL_2 == missionLevel)
        {
            levelNameToLoad = GameConstants.LEVEL_NAME_MISSION_LEVEL_2;
        }
        else if (GameConstants.MISSION_LEVEL_3 == missionLevel)
        {
            levelNameToLoad = GameConstants.LEVEL_NAME_MISSION_LEVEL_3;
        }
        else
        {
            // Any number matching none of the constants, possibly including the 0 a missing key
            // yields, returns here. levelNameToLoad keeps what it held before the call, which from
            // Start is the main-menu name, and isLoading is not written.
            return;
        }
        
        isLoading = false;
	}

    void Update()
    {
        if (null != asyncOp && false == asyncOp.isDone)
        {
            
        }
    }

    void LoadingBar()
    {
    }
    // component start
    void Start()
    {
       
        startLoading = false;
        // Written before InitializeLoading runs so that an unmapped mission level falls back to
        // the main-menu scene rather than leaving the field at its default null.
        levelNameToLoad = GameConstants.LEVEL_NAME_MAIN_MENU;
        // Read once per scene start; a stored mission level changed later while this scene stays
        // open is not picked up here.
        currentMissionLevel = PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL);

        // NOTE: Need to make sure this is never called in a state that attempts to override e.g. mission level 3 is set for some reason in playerprefs
        // when we arrive in the mission level menu
        InitializeLoading(currentMissionLevel);

       
        // Each branch below matches one exact stored count and opens slots 0 to count-1. Counts 1
        // through 7 also force the locked look on for the remaining slots up to 7. A stored value
        // outside 1 to 27, such as 0 or 28, matches no branch, so every button keeps its scene
        // state. Count 1: only slot 0, level 1, shows open, while slots 1 to 7 show locked.
        if (PlayerPrefs.GetInt("unlockedLevels") == 1)
        {
            // The Object-to-bool conversion is false for an empty or destroyed slot, so a missing
            // button is skipped without an error. The array index itself must still exist, or the
            // lookup throws and the rest of Start does not run.
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);

            // For slots 1 to 7 the open object is hidden and the locked one shown. The two calls
            // run back to back inside Start, so the order within a pair does not affect what is
            // drawn.
            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(false);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(true);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(false);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(true);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(false);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(true);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(false);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(true);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(false);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(true);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(false);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(true);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
          
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 2)
        {
            // Count 2: slots 0 and 1 open, so the level 1 and level 2 buttons show as playable,
            // matching Select_level2's test 2 >= 2. Slots 2 to 7, six pairs, keep the locked look.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(false);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(true);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(false);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(true);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(false);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(true);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(false);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(true);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(false);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(true);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
          
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 3)
        {
            // Count 3: slots 0 to 2 open and slots 3 to 7 locked, five locked pairs in all. A
            // click on level 4 would reach Select_level4, which reads 3 >= 4 as false and loads
            // nothing.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(false);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(true);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(false);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(true);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(false);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(true);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(false);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(true);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
          
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 4)
        {
            // Count 4: the first four slots open and slots 4 to 7 locked. The split falls at index
            // 4, one below level 5, because slot i shows level i+1.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(false);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(true);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(false);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(true);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(false);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(true);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
         
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 5)
        {
            // Count 5: slots 0 to 4 open and slots 5 to 7 locked. Select_level5 would then pass
            // with 5 >= 5 and load build index 5, while Select_level6 would refuse.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(false);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(true);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(false);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(true);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
          
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 6)
        {
            // Count 6: slots 0 to 5 open, and the last two of the eight fixed slots, 6 and 7, are
            // forced to the locked look.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(false);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(true);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
           
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 7)
        {
            // Count 7: slots 0 to 6 open and only slot 7 locked. This is the highest count whose
            // branch turns any locked button on.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(false);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(true);
          
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 8)
        {
            // Count 8: all of slots 0 to 7 open and none set locked. From here on, each branch
            // only opens slots and never writes the locked look. Slots at or past the count keep
            // whatever active state the scene gave them, so the scene must start them locked for
            // the display to match the handlers' gates.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);          
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 9)
        {
            // Count 9 is the first to reach past the eight fixed slots: slots 0 to 8 open, so both
            // arrays need at least 9 entries whenever this value is stored.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 10)
        {
            // Count 10: slots 0 to 9 open. With 10 stored, Select_level10 passes and
            // Select_level11 still refuses, while slot 10 shows whatever state the scene saved.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 11)
        {
            // Count 11: slots 0 to 10 open. For example, button arrays of only 10 entries with
            // this value stored would throw on index 10, so Start would stop there and the
            // level_number assignment after the chain would not run.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 12)
        {
            // Count 12: slots 0 to 11 open, which means twelve open-button activations and twelve
            // locked-button deactivations in this branch.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("unlockedLevels") == 13)
        {
            // Count 13: slots 0 to 12 open; level 13's button sits at index 12, and its handler
            // tests 13 >= 13.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 14)
        {
            // Count 14: slots 0 to 13 open. Each branch repeats the whole prefix from slot 0, so
            // it stands on its own and does not depend on any lower branch having run.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("unlockedLevels") == 15)
        {
            // Count 15: slots 0 to 14 open. After this branch the else-if chain is left, and
            // execution continues at the level_number assignment after the chain.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("unlockedLevels") == 16)
        {
            // Count 16: slots 0 to 15 open, sixteen pairs in all, with slot 15 standing for level
            // 16.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 17)
        {
            // Count 17: slots 0 to 16 open. Each else-if reads the pref again, so with 17 stored,
            // seventeen GetInt calls happen before this branch runs.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("unlockedLevels") == 18)
        {
            // Count 18: slots 0 to 17 open; Select_level18 would then pass its 18 >= 18 test and
            // load build index 18.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 19)
        {
            // Count 19: slots 0 to 18 open, so both button arrays need at least 19 entries for
            // this value.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);
        }

        else if (PlayerPrefs.GetInt("unlockedLevels") == 20)
        {
            // Count 20: slots 0 to 19 open. With 20 stored, a click on the level 21 button calls
            // Select_level21, which checks 20 >= 21 and returns without loading.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 21)
        {
            // Count 21: slots 0 to 20 open, and slot 21 keeps the state the scene gave it.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 22)
        {
            // Count 22: slots 0 to 21 open; level 22 at slot 21 is the highest one shown as
            // playable.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 23)
        {
            // Count 23: slots 0 to 22 end up open, and level 23 becomes loadable through
            // Select_level23.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[22])
                buttonUnlockedLevel[22].SetActive(true);
            if (buttonLockedLevel[22])
                buttonLockedLevel[22].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 24)
        {
            // Count 24: slots 0 to 23 open; both arrays need at least 24 entries.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[22])
                buttonUnlockedLevel[22].SetActive(true);
            if (buttonLockedLevel[22])
                buttonLockedLevel[22].SetActive(false);

            if (buttonUnlockedLevel[23])
                buttonUnlockedLevel[23].SetActive(true);
            if (buttonLockedLevel[23])
                buttonLockedLevel[23].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 25)
        {
            // Count 25: slots 0 to 24 open; Select_level25 passes and Select_level26 refuses.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[22])
                buttonUnlockedLevel[22].SetActive(true);
            if (buttonLockedLevel[22])
                buttonLockedLevel[22].SetActive(false);

            if (buttonUnlockedLevel[23])
                buttonUnlockedLevel[23].SetActive(true);
            if (buttonLockedLevel[23])
                buttonLockedLevel[23].SetActive(false);

            if (buttonUnlockedLevel[24])
                buttonUnlockedLevel[24].SetActive(true);
            if (buttonLockedLevel[24])
                buttonLockedLevel[24].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 26)
        {
            // Count 26: slots 0 to 25 open, one short of the full set of 27.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[22])
                buttonUnlockedLevel[22].SetActive(true);
            if (buttonLockedLevel[22])
                buttonLockedLevel[22].SetActive(false);

            if (buttonUnlockedLevel[23])
                buttonUnlockedLevel[23].SetActive(true);
            if (buttonLockedLevel[23])
                buttonLockedLevel[23].SetActive(false);

            if (buttonUnlockedLevel[24])
                buttonUnlockedLevel[24].SetActive(true);
            if (buttonLockedLevel[24])
                buttonLockedLevel[24].SetActive(false);

            if (buttonUnlockedLevel[25])
                buttonUnlockedLevel[25].SetActive(true);
            if (buttonLockedLevel[25])
                buttonLockedLevel[25].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("unlockedLevels") == 27)
        {
            // Count 27, the highest value with a branch: slots 0 to 26 end up open, matching the
            // 27 Select_levelN handlers. Any larger stored count falls past the chain and changes
            // no button.
            if (buttonUnlockedLevel[0])
                buttonUnlockedLevel[0].SetActive(true);
            if (buttonLockedLevel[0])
                buttonLockedLevel[0].SetActive(false);

            if (buttonUnlockedLevel[1])
                buttonUnlockedLevel[1].SetActive(true);
            if (buttonLockedLevel[1])
                buttonLockedLevel[1].SetActive(false);

            if (buttonUnlockedLevel[2])
                buttonUnlockedLevel[2].SetActive(true);
            if (buttonLockedLevel[2])
                buttonLockedLevel[2].SetActive(false);

            if (buttonUnlockedLevel[3])
                buttonUnlockedLevel[3].SetActive(true);
            if (buttonLockedLevel[3])
                buttonLockedLevel[3].SetActive(false);

            if (buttonUnlockedLevel[4])
                buttonUnlockedLevel[4].SetActive(true);
            if (buttonLockedLevel[4])
                buttonLockedLevel[4].SetActive(false);

            if (buttonUnlockedLevel[5])
                buttonUnlockedLevel[5].SetActive(true);
            if (buttonLockedLevel[5])
                buttonLockedLevel[5].SetActive(false);

            if (buttonUnlockedLevel[6])
                buttonUnlockedLevel[6].SetActive(true);
            if (buttonLockedLevel[6])
                buttonLockedLevel[6].SetActive(false);

            if (buttonUnlockedLevel[7])
                buttonUnlockedLevel[7].SetActive(true);
            if (buttonLockedLevel[7])
                buttonLockedLevel[7].SetActive(false);

            if (buttonUnlockedLevel[8])
                buttonUnlockedLevel[8].SetActive(true);
            if (buttonLockedLevel[8])
                buttonLockedLevel[8].SetActive(false);

            if (buttonUnlockedLevel[9])
                buttonUnlockedLevel[9].SetActive(true);
            if (buttonLockedLevel[9])
                buttonLockedLevel[9].SetActive(false);

            if (buttonUnlockedLevel[10])
                buttonUnlockedLevel[10].SetActive(true);
            if (buttonLockedLevel[10])
                buttonLockedLevel[10].SetActive(false);

            if (buttonUnlockedLevel[11])
                buttonUnlockedLevel[11].SetActive(true);
            if (buttonLockedLevel[11])
                buttonLockedLevel[11].SetActive(false);

            if (buttonUnlockedLevel[12])
                buttonUnlockedLevel[12].SetActive(true);
            if (buttonLockedLevel[12])
                buttonLockedLevel[12].SetActive(false);

            if (buttonUnlockedLevel[13])
                buttonUnlockedLevel[13].SetActive(true);
            if (buttonLockedLevel[13])
                buttonLockedLevel[13].SetActive(false);

            if (buttonUnlockedLevel[14])
                buttonUnlockedLevel[14].SetActive(true);
            if (buttonLockedLevel[14])
                buttonLockedLevel[14].SetActive(false);

            if (buttonUnlockedLevel[15])
                buttonUnlockedLevel[15].SetActive(true);
            if (buttonLockedLevel[15])
                buttonLockedLevel[15].SetActive(false);

            if (buttonUnlockedLevel[16])
                buttonUnlockedLevel[16].SetActive(true);
            if (buttonLockedLevel[16])
                buttonLockedLevel[16].SetActive(false);

            if (buttonUnlockedLevel[17])
                buttonUnlockedLevel[17].SetActive(true);
            if (buttonLockedLevel[17])
                buttonLockedLevel[17].SetActive(false);

            if (buttonUnlockedLevel[18])
                buttonUnlockedLevel[18].SetActive(true);
            if (buttonLockedLevel[18])
                buttonLockedLevel[18].SetActive(false);

            if (buttonUnlockedLevel[19])
                buttonUnlockedLevel[19].SetActive(true);
            if (buttonLockedLevel[19])
                buttonLockedLevel[19].SetActive(false);

            if (buttonUnlockedLevel[20])
                buttonUnlockedLevel[20].SetActive(true);
            if (buttonLockedLevel[20])
                buttonLockedLevel[20].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[22])
                buttonUnlockedLevel[22].SetActive(true);
            if (buttonLockedLevel[22])
                buttonLockedLevel[22].SetActive(false);

            if (buttonUnlockedLevel[23])
                buttonUnlockedLevel[23].SetActive(true);
            if (buttonLockedLevel[23])
                buttonLockedLevel[23].SetActive(false);

            if (buttonUnlockedLevel[21])
                buttonUnlockedLevel[21].SetActive(true);
            if (buttonLockedLevel[21])
                buttonLockedLevel[21].SetActive(false);

            if (buttonUnlockedLevel[22])
                buttonUnlockedLevel[22].SetActive(true);
            if (buttonLockedLevel[22])
                buttonLockedLevel[22].SetActive(false);

            if (buttonUnlockedLevel[23])
                buttonUnlockedLevel[23].SetActive(true);
            if (buttonLockedLevel[23])
                buttonLockedLevel[23].SetActive(false);

            if (buttonUnlockedLevel[24])
                buttonUnlockedLevel[24].SetActive(true);
            if (buttonLockedLevel[24])
                buttonLockedLevel[24].SetActive(false);

            if (buttonUnlockedLevel[25])
                buttonUnlockedLevel[25].SetActive(true);
            if (buttonLockedLevel[25])
                buttonLockedLevel[25].SetActive(false);

            if (buttonUnlockedLevel[26])
                buttonUnlockedLevel[26].SetActive(true);
            if (buttonLockedLevel[26])
                buttonLockedLevel[26].SetActive(false);
        }
        // Reached after any branch, or none, as long as no index lookup threw. Whatever count is
        // stored, level_number leaves Start as 2.
        level_number = 2;
    }


    /// <summary>
    /// The only level handler without a stored-count check: level 1 loads from build index 1
    /// whatever the pref holds, even 0. ShowPanelLoading is only queued by the zero-delay Invoke.
    /// It is not called before the LoadLevel line below runs.
    /// </summary>
    public void Select_level1()
    {
        level_number = 2;
        Debug.Log("level1");
       
        Invoke("ShowPanelLoading", 0f);
        // Application.LoadLevel takes a build-settings index; each handler loads level N from
        // build index N, so the scene order in the build settings must follow the level numbers.
        Application.LoadLevel(1);
       
    }

    /// <summary>
    /// Unlike the other gated handlers it leaves level_number unchanged. With 1 stored, a click
    /// does nothing at all, and no loading panel appears.
    /// </summary>
    public void Select_level2()
    {
        // This level loads when the stored count is at least this level's number. Levels above
        // the stored count do nothing.
        if (PlayerPrefs.GetInt("unlockedLevels") >= 2)
        {
            print("clicked");
            Debug.Log("level2");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(2);
           
        }
    }

    /// <summary>
    /// With 3 stored this passes, sets level_number to 4 and loads build index 3. With 2 stored it
    /// returns at once, so neither level_number nor any panel changes.
    /// </summary>
    public void Select_level3()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 3)
        {
            level_number = 4; // next level number we want to lock/unlock
            Debug.Log("level3");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(3);
        }
    }

    /// <summary>
    /// Stored 7: the test 7 &gt;= 4 passes, level_number becomes 5, the loading panel is queued and
    /// build index 4 loads.
    /// </summary>
    public void Select_level4()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 4)
        {
            level_number = 5; // next level number we want to lock/unlock
            Debug.Log("level4");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(4);
        }
    }

    /// <summary>
    /// Stored 4: 4 &gt;= 5 fails and the click is ignored. Stored 5 or more loads build index 5.
    /// </summary>
    public void Select_level5()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 5)
        {
            level_number = 6; // next level number we want to lock/unlock
            Debug.Log("level5");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(5);
        }
    }

    /// <summary>
    /// The count is read from PlayerPrefs at click time, not taken from the value Start used. A
    /// count raised while this scene stays open takes effect here, even though the buttons still
    /// show the state drawn at startup.
    /// </summary>
    public void Select_level6()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 6)
        {
            level_number = 7; // next level number we want to lock/unlock
            Debug.Log("level6");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(6);
        }
    }

    /// <summary>
    /// Gate value 7: stored counts of 7 and above pass, and level_number becomes 8 before build
    /// index 7 loads.
    /// </summary>
    public void Select_level7()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 7)
        {
            level_number = 8;
            Debug.Log("level8");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(7);
        }
    }

    /// <summary>
    /// Stored 8 is the first count that passes here; it also is the count at which Start shows all
    /// eight fixed slots open.
    /// </summary>
    public void Select_level8()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 8)
        {
            level_number = 9;
            Debug.Log("level8");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(8);
        }
    }

    /// <summary>
    /// Stored 9 or more loads build index 9 and sets level_number to 10; 8 or less leaves
    /// everything untouched.
    /// </summary>
    public void Select_level9()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 9)
        {
            level_number = 10;
            Debug.Log("level9");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(9);
        }
    }
    /// <summary>
    /// Example: stored 12 passes 12 &gt;= 10 and loads build index 10, setting level_number to 11.
    /// </summary>
    public void Select_level10()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 10)
        {
            level_number = 11;
            Debug.Log("level10");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(10);
        }
    }

    /// <summary>
    /// Gate value 11; a stored 10 refuses, matching Start's count-10 branch, which opens only up to
    /// slot 9.
    /// </summary>
    public void Select_level11()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 11)
        {
            level_number = 12;
            Debug.Log("level11");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(11);
        }
    }

    /// <summary>
    /// Stored 12 or more loads build index 12 after queueing the loading panel.
    /// </summary>
    public void Select_level12()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 12)
        {
            level_number = 13;
            Debug.Log("level12");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(12);
        }
    }

    /// <summary>
    /// Stored 13 opens this level; Start's count-13 branch is the first to show its slot 12 as
    /// open.
    /// </summary>
    public void Select_level13()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 13)
        {
            level_number = 14;
            Debug.Log("level13");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(13);
        }
    }

    /// <summary>
    /// Gate value 14; level_number becomes 15 when it passes.
    /// </summary>
    public void Select_level14()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 14)
        {
            level_number = 15;
            Debug.Log("level14");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(14);
        }
    }

    /// <summary>
    /// Stored 15 or more loads build index 15; stored 14 refuses.
    /// </summary>
    public void Select_level15()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 15)
        {
            level_number = 16;
            Debug.Log("level15");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(15);
        }
    }

    /// <summary>
    /// Gate value 16, matching slot 15 in the button arrays.
    /// </summary>
    public void Select_level16()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 16)
        {
            level_number = 17;
            Debug.Log("level16");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(16);
        }
    }

    /// <summary>
    /// Stored 17 or more loads build index 17 and sets level_number to 18.
    /// </summary>
    public void Select_level17()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 17)
        {
            level_number = 18;
            Debug.Log("level17");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(17);
        }
    }

    /// <summary>
    /// Gate value 18; a stored 20 passes because the test is at least, not equal.
    /// </summary>
    public void Select_level18()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 18)
        {
            level_number = 19;
            Debug.Log("level18");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(18);
        }
    }

    /// <summary>
    /// Stored 19 or more loads build index 19.
    /// </summary>
    public void Select_level19()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 19)
        {
            level_number = 20;
            Debug.Log("level19");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(19);
        }
    }

    /// <summary>
    /// Gate value 20; level_number becomes 21 on success.
    /// </summary>
    public void Select_level20()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 20)
        {
            level_number = 21;
            Debug.Log("level20");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(20);
        }
    }

    /// <summary>
    /// Stored 21 or more loads build index 21; stored 20 refuses.
    /// </summary>
    public void Select_level21()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 21)
        {
            level_number = 22;
            Debug.Log("level21");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(21);
        }
    }

    /// <summary>
    /// Gate value 22, matching slot 21.
    /// </summary>
    public void Select_level22()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 22)
        {
            level_number = 23;
            Debug.Log("level22");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(22);
        }
    }

    /// <summary>
    /// Stored 23 or more loads build index 23.
    /// </summary>
    public void Select_level23()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 23)
        {
            level_number = 24;
            Debug.Log("level23");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(23);
        }
    }

    /// <summary>
    /// Gate value 24; level_number becomes 25 when it passes.
    /// </summary>
    public void Select_level24()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 24)
        {
            level_number = 25;
            Debug.Log("level24");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(24);
        }
    }

    /// <summary>
    /// Stored 25 or more loads build index 25.
    /// </summary>
    public void Select_level25()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 25)
        {
            level_number = 26;
            Debug.Log("level25");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(25);
        }
    }

    /// <summary>
    /// Gate value 26; stored 27 also passes.
    /// </summary>
    public void Select_level26()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 26)
        {
            level_number = 27;
            Debug.Log("level26");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(26);
        }
    }

    /// <summary>
    /// The highest handler: it needs a stored count of 27, the largest value Start has a branch
    /// for. It sets level_number to 28 before loading build index 27.
    /// </summary>
    public void Select_level27()
    {
        if (PlayerPrefs.GetInt("unlockedLevels") >= 27)
        {
            level_number = 28;
            Debug.Log("level27");
            Invoke("ShowPanelLoading", 0f);
            Application.LoadLevel(27);
        }
    }
    public void loadlevelPanel()
    {
    }   
    /// <summary>
    /// Queued by every level handler and by Load_level. It changes only the loading and selection
    /// panels, so a menu, showroom or settings panel that is active stays active beside the loading
    /// panel.
    /// </summary>
    public void ShowPanelLoading()
    {
        PanelLoading.SetActive(true);
        PanelSelection.SetActive(false);
    }
    /// <summary>
    /// Queues the panel switch 0.03 seconds later. Invoke delays run on scaled time, so with
    /// Time.timeScale at 0 the switch waits until time runs again.
    /// </summary>
    public void Load_level()
    {
        Invoke("ShowPanelLoading", 0.03f);
        Invoke("loadlevelPanel", 1f);
    }
    /// <summary>
    /// Resets the listener volume and the time scale, both global values that persist across scene
    /// loads, so a paused or muted state left by another scene does not carry into the menu. It
    /// turns off every panel field except PanelMenu, which it shows, and PanelLoading, which it
    /// leaves as it is.
    /// </summary>
    public void MainMenu()
    {
        AudioListener.volume = 1.0f;     
        PanelMenu.SetActive(true);
        PanelShowRoom.SetActive(false);
        PanelSelection.SetActive(false);
        PanelSetting.SetActive(false);
        PanelQuite.SetActive(false);
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Applies the same volume and time-scale reset as MainMenu. Only the menu, showroom and
    /// selection panels change; settings, quit and loading panels keep their state.
    /// </summary>
    public void ShowRoom()
    {
        AudioListener.volume = 1.0f;
        PanelMenu.SetActive(false);
        PanelShowRoom.SetActive(true);
        PanelSelection.SetActive(false);
        Time.timeScale = 1f;
    }
    public void levelSelectionPanel(string buttonName)
    {
        if (buttonName == "prev")
        {
            select_level = false;
        }
        else if (buttonName == "forward")
        {
            select_level = false;
        }
    }
    /// <summary>
    /// Queued from Awake when istrigger2 is set, and usable as a button callback. It hides the menu
    /// and settings panels and shows the level list; showroom, quit and loading panels keep their
    /// state.
    /// </summary>
    public void SelectionMenu()
    {
        AudioListener.volume = 1.0f;
        PanelMenu.SetActive(false);
        PanelSetting.SetActive(false);
        PanelSelection.SetActive(true);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Opens settings over a closed menu and closed level list; showroom, quit and loading panels
    /// keep their state.
    /// </summary>
    public void SettingMenu()
    {
        AudioListener.volume = 1.0f;
        PanelMenu.SetActive(false);
        PanelSelection.SetActive(false);
        PanelSetting.SetActive(true);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Returns to the menu like MainMenu but closes only the selection and settings panels;
    /// showroom, quit and loading panels keep their state.
    /// </summary>
    public void CrossClick()
    {
        AudioListener.volume = 1.0f;
        PanelMenu.SetActive(true);
        PanelSelection.SetActive(false);
        PanelSetting.SetActive(false);
        Time.timeScale = 1f;
    }
}
