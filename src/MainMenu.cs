/*
 * Controls the main menu scene by showing one of the main, settings, mission selection and quit
 * panels. It tracks the open panel in currentPanelName so Escape can act on it. A mission starts
 * by saving its number to preferences before the LoadingLevel scene loads. Awake seeds the
 * unlocked, current and total mission preferences. Most panel switches play a click sound through
 * a GameSettings component on the same object, which must be present.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
    public static MainMenu instance;

    /// <summary>
    /// Within this class IsMenu is only ever set to true, at start and on quit. While it is true,
    /// Awake resets the saved current mission level to the main menu value.
    /// </summary>
    public static bool IsMenu = true;

    public GameObject panelMainMenu;
    public GameObject panelSetting;
    public GameObject panelSelection;
    public GameObject panelQuit;
    bool showQuitPanel;
    string currentPanelName;
    int currentMissionLevel;

    void OnApplicationQuit() 
    {
        IsMenu = true;
    }

    void Awake()
    {
        // After a finished level the mission selection panel opens directly; otherwise the main
        // menu shows.
        if(RCCResetScene.levelFinish == true){
            panelMainMenu.SetActive(false);
            panelSetting.SetActive(false);
            panelSelection.SetActive(true);
            currentPanelName = GameConstants.DIALOG_BOX_MISSIONS;
        }else {
            panelMainMenu.SetActive(true);
            panelSetting.SetActive(false);
            currentPanelName = GameConstants.DIALOG_BOX_MAIN_MENU;
        }

        instance = this;
        Time.timeScale = 1;

        // On first run this unlocks mission 1; an existing unlocked count is never overwritten
        // here.
        if (!PlayerPrefs.HasKey(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS))
        {
            PlayerPrefs.SetInt(GameConstants.KEY_TOTAL_UNLOCKED_MISSIONS, GameConstants.MISSION_LEVEL_1);
        }

        if (PlayerPrefs.HasKey(GameConstants.KEY_CURRENT_MISSION_LEVEL) && !IsMenu)
        {
            currentMissionLevel = PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL);
        }
        else
        {
            currentMissionLevel = GameConstants.MISSION_LEVEL_MAIN_MENU;
            PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_MAIN_MENU);
        }

        // The total is rewritten on every Awake, so the constant always replaces any saved value.
        PlayerPrefs.SetInt(GameConstants.KEY_TOTAL_MISSION_LEVELS, GameConstants.TOTAL_MISSION_LEVELS);

    }

    void Start () 
    {
        panelQuit.SetActive(false);
        showQuitPanel = false;
    }

    void Update()
    {
        // Escape is ignored while time is frozen, for example after the quit panel's delayed
        // TimeScale1 has run. On the main menu, Escape re-shows that menu rather than opening the
        // quit panel.
        if (Time.timeScale >= 1)
        {
            if (Input.GetKeyDown(KeyCode.Escape) && GameConstants.DIALOG_BOX_MISSIONS == currentPanelName)
            {
                ShowSelectionMenu();
            }

            // This chain is separate from the missions check above. ShowSelectionMenu leaves the
            // name at missions, though, so at most one action runs per press.
            if (Input.GetKeyDown(KeyCode.Escape) && GameConstants.DIALOG_BOX_SETTINGS == currentPanelName)
            {
                ShowMainMenu();
            }
            else if (Input.GetKeyDown(KeyCode.Escape) && GameConstants.DIALOG_BOX_MAIN_MENU == currentPanelName)
            {
                ShowMainMenu();
            }
            else if (Input.GetKeyDown(KeyCode.Escape) && GameConstants.DIALOG_BOX_QUIT == currentPanelName)
            {
                ToggleQuitPanel();
            }
        }
    }

    public void Play()
    {
        GetComponent<GameSettings>().PlayClickSound();

        currentPanelName = GameConstants.DIALOG_BOX_MISSIONS;
        panelMainMenu.SetActive(false);
        panelSelection.SetActive(true);
        panelSetting.SetActive(false);
        panelQuit.SetActive(false);
    }

    public void ShowSettingMenu()
    {
        GetComponent<GameSettings>().PlayClickSound();

        currentPanelName = GameConstants.DIALOG_BOX_SETTINGS;
        panelMainMenu.SetActive(false);
        panelSetting.SetActive(true);
        panelSelection.SetActive(false);
        panelQuit.SetActive(false);
    }

    public void ShowSelectionMenu()
    {
        GetComponent<GameSettings>().PlayClickSound();

        currentPanelName = GameConstants.DIALOG_BOX_MISSIONS;
        panelMainMenu.SetActive(false);
        panelSetting.SetActive(false);
        panelSelection.SetActive(true);
        panelQuit.SetActive(false);
    }

    /// <summary>
    /// Opens an external store page in the system browser.
    /// </summary>
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Welmeza");
    }

    public void Settings()
    {
        GetComponent<GameSettings>().PlayClickSound();

        currentPanelName = GameConstants.DIALOG_BOX_SETTINGS;
        panelMainMenu.SetActive(false);
        panelSetting.SetActive(true);
    }

    public void ShowMainMenu()
    {
        GetComponent<GameSettings>().PlayClickSound();

        currentPanelName = GameConstants.DIALOG_BOX_MAIN_MENU;
        AudioListener.volume = 1;
        panelMainMenu.SetActive(true);
        panelSetting.SetActive(false);
        panelSelection.SetActive(false);
        panelQuit.SetActive(false);
    }

    void TimeScale1()
    {
        Time.timeScale = 0;
    }

    void TimeScale2()
    {
        Time.timeScale = 1;
    }

    void ShowPanelQuite()
    {
        panelQuit.SetActive(true);
    }

    public void ShowQuitPanel()
    {
        // Invoke counts scaled time, so the 0.04 second call fires before the 0.3 second freeze.
        // Once time is 0, any later Invoke waits until the time scale is restored.
        Invoke("TimeScale1", 0.3f);
        Invoke("ShowPanelQuite", 0.04f);
        panelMainMenu.SetActive(false);
        panelSetting.SetActive(false);
        panelQuit.SetActive(true);
       
    }

    void ToggleQuitPanel()
    {
        GetComponent<GameSettings>().PlayClickSound();

        // showQuitPanel records whether the quit panel is open; only Start and ToggleQuitPanel
        // change it.
        showQuitPanel = !showQuitPanel;

        if (showQuitPanel)
        {
            Invoke("TimeScale1", 0.3f);
            currentPanelName = GameConstants.DIALOG_BOX_QUIT;
            GetComponent<GameSettings>().StopBackgroundMusic();
            panelMainMenu.SetActive(false);
            panelSetting.SetActive(false);
            panelQuit.SetActive(true);
            Invoke("ShowPanelQuite", 0.04f);
        }
        else
        {
            currentPanelName = GameConstants.DIALOG_BOX_MAIN_MENU;
            GetComponent<GameSettings>().PlayBackgroundMusic();
            panelMainMenu.SetActive(true);
            panelQuit.SetActive(false);
        }
    }

    public void NoToQuit()
    {
        // Restores time at once and again a second later; currentPanelName and showQuitPanel keep
        // their previous values.
        Time.timeScale = 1;
        Invoke("TimeScale2", 1f);
        panelMainMenu.SetActive(true);
        panelSetting.SetActive(false);
        panelQuit.SetActive(false);
    }

    public void YesToQuit()
    {
        currentMissionLevel = PlayerPrefs.GetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL);

        // A saved current level equal to the mission-levels-menu value is reset to the main menu
        // value before quitting.
        if (GameConstants.MISSION_LEVEL_MISSION_LEVELS_MENU == currentMissionLevel)
        {
            PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_MAIN_MENU);
        }
        GetComponent<GameSettings>().PlayClickSound();
        Application.Quit();
        Time.timeScale = 0;
    }

    public void LoadLevel1()
    {
        GetComponent<GameSettings>().PlayClickSound();

        // The chosen mission reaches the next scene only through this preference; LoadLevel2 and
        // LoadLevel3 differ only in the value saved.
        PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_1);
        Application.LoadLevel("LoadingLevel");  
    }

    public void LoadLevel2()
    {
        GetComponent<GameSettings>().PlayClickSound();

        PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_2);
        Application.LoadLevel("LoadingLevel");
    }

    public void LoadLevel3()
    {
        GetComponent<GameSettings>().PlayClickSound();

        PlayerPrefs.SetInt(GameConstants.KEY_CURRENT_MISSION_LEVEL, GameConstants.MISSION_LEVEL_3);
        Application.LoadLevel("LoadingLevel");
    }
}
