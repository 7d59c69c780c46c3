/*
 * Drives a Unity main menu for a car game. It toggles panels in response to UI button names and
 * the Escape key, and it stores cash, car ownership, unlocked-level count and ad removal in
 * PlayerPrefs. `Start` reads the saved cash into `ReusableLives` and both `LivesText` labels, then
 * refreshes them every second. `MenuUI` is the single entry point for most buttons: it switches
 * between menu, showroom, store, levels and exit panels, buys the selected car, and cycles the
 * showroom with the 1-based static `CarSelected`. `LevelToSelect` stores the level in the static
 * `Level`, loads that scene by build index, and calls `AdsManager` unless ads were removed.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuUserInterface : MonoBehaviour
{

    /// <summary>
    /// Backing field for `Instance`. It stays null until the first `Instance` read, when it is
    /// looked up in the scene.
    /// </summary>
    private static MenuUserInterface instance;
    /// <summary>
    /// Level buttons, indexed from 0. `Start` activates the first N of them, where N is the saved
    /// "levels" count.
    /// </summary>
    public List<GameObject> LevelsToiteract;
    /// <summary>
    /// Lock overlays that pair index-for-index with `LevelsToiteract`. `Start` hides the first N so
    /// that they match the unlocked buttons.
    /// </summary>
    public List<GameObject> LockLevelsToiteract;
    public GameObject MainAd;
    /// <summary>
    /// Screens and controls that `Update` and `MenuUI` show and hide. `Play` and `Lock` are swapped
    /// to show whether the car in the showroom is owned or still for sale.
    /// </summary>
    public GameObject MenuPanel, ShowRoom, ShowroomPanel, LevelsPanel, SettingsPanel, ExitPanel, Play, Lock, Buy, VideoFailedPanel,
        WatchVideoPanel;
    public GameObject[] ContAndrewardVideoButton;
    /// <summary>
    /// Label that receives the price text for a car that is not owned. It is set when cycling cars
    /// with "next" or "prev".
    /// </summary>
    public Text LevelNeededTounlock;
    /// <summary>
    /// Enabled only while the main menu panel is visible, and disabled on every path into the
    /// showroom, store or levels screens.
    /// </summary>
    public Animator mainMenu;
    public GameObject StorePanel;
    public GameObject cam;
    /// <summary>
    /// Showroom car models indexed from 0, one per car. `CarSelected` is 1-based, so car N is shown
    /// at `carRoom[N - 1]`. Its length sets where "next" and "prev" wrap around.
    /// </summary>
    public GameObject[] carRoom;
    /// <summary>
    /// `car1` is the transform that `Update` eases the camera toward every frame.
    /// </summary>
    public GameObject car1, car2, car3;
    /// <summary>
    /// These statics outlive scene loads for as long as the app runs but are never written to
    /// PlayerPrefs. `Start` resets `Level` to 1, while `CarSelected` keeps its value between menu
    /// visits.
    /// </summary>
    public static int Level = 1;
    public static int CarSelected = 1;
    public static bool isRewardShown = true;
    public static bool isReward2 = false;
    public GameObject Loading;
    public static bool isMenu;
    public static bool isrewardCoins;
    /// <summary>
    /// Set to 2 in `Start`.
    /// </summary>
    public static int Currentlives;
    /// <summary>
    /// In-memory copy of the saved "Cash" value. It is refreshed from PlayerPrefs wherever the cash
    /// labels are redrawn.
    /// </summary>
    public static int ReusableLives;
    public string[] temp;
    /// <summary>
    /// Two labels that both show the current cash. Every method that writes them indexes 0 and 1,
    /// so the array needs at least two entries.
    /// </summary>
    public Text[] LivesText;
    /// <summary>
    /// Assigned in `Start`. It is separate from the lazily found `instance` behind `Instance`, and
    /// the two may differ until `Start` has run.
    /// </summary>
    public static MenuUserInterface instance1;
    /// <summary>
    /// Showroom index used only by `nextBtn` and `prvBtn`. After either call it stays between 0 and
    /// 2.
    /// </summary>
    public int dummyCarNo;

    /// <summary>
    /// Lazy accessor: the first read searches the scene for a `MenuUserInterface`, and later reads
    /// return the cached reference. It returns null if none exists.
    /// </summary>
    public static MenuUserInterface Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<MenuUserInterface>();
            }

            return instance;
        }
    }
    /// <summary>
    /// Restores normal time in case the previous scene left the game paused. It also marks the
    /// first car as owned on every launch, so `PlayerCar1` is 1 even when nothing was saved yet.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("PlayerCar1", 1);
    }
    /// <summary>
    /// Resets saved progress: cash becomes 100, no levels are unlocked, car 1 is owned and cars 2
    /// to 10 are not. `Save` flushes the values to disk immediately instead of waiting for a normal
    /// quit.
    /// </summary>
    public void ResetGameFunc()
    {   

        PlayerPrefs.SetInt("Cash", 100);
        PlayerPrefs.SetInt("levels", 0);
        PlayerPrefs.SetInt("PlayerCar1", 1);
        PlayerPrefs.SetInt("PlayerCar2", 0);
        PlayerPrefs.SetInt("PlayerCar3", 0);
        PlayerPrefs.SetInt("PlayerCar4", 0);
        PlayerPrefs.SetInt("PlayerCar5", 0);
        PlayerPrefs.SetInt("PlayerCar6", 0);
        PlayerPrefs.SetInt("PlayerCar7", 0);
        PlayerPrefs.SetInt("PlayerCar8", 0);
        PlayerPrefs.SetInt("PlayerCar9", 0);
        PlayerPrefs.SetInt("PlayerCar10", 0);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Registers `instance1` and makes sure a "Cash" key exists. It loads the cash into both
    /// labels, opens the level list if `GameDesign.isnext` is set, unlocks the saved number of
    /// level buttons, and starts the once-per-second cash refresh.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        instance1 = this;
        // Only a first run with no saved cash gets 0. An existing value, including the 100 written
        // by `ResetGameFunc`, is left alone.
        if (!PlayerPrefs.HasKey("Cash"))
        {
            PlayerPrefs.SetInt("Cash", 0);
            PlayerPrefs.Save();
        }
       
        Currentlives = 2;
        ReusableLives = PlayerPrefs.GetInt("Cash", 0);

        LivesText[0].text = ReusableLives + " $";
        LivesText[1].text = ReusableLives + " $";
        isrewardCoins = false;
        // When `GameDesign.isnext` is set, the menu opens directly on the level list with the main
        // ad hidden, rather than on the main menu.
        if (GameDesign.isnext == true)
        {
            MainAd.SetActive(false);
            LevelsPanel.SetActive(true);

        }
        Level = 1;
        Time.timeScale = 1;
        // The saved "levels" count must not exceed the length of either level list. With a count
        // of 3, buttons 0 to 2 are activated and their locks hidden, and with 0 the loop does
        // nothing.
        for (int i = 0; i < PlayerPrefs.GetInt("levels"); i++)
        {
            LevelsToiteract[i].SetActive(true);
            LockLevelsToiteract[i].SetActive(false);
        }
        // Starts calling `display_cash` 1 second after `Start` and every second after that, so
        // cash changed elsewhere shows up in the labels within about a second.
        InvokeRepeating("display_cash", 1f, 1f);
    }
    /// <summary>
    /// Re-reads "Cash" and redraws both labels. Each label is tested first, and Unity's object
    /// truth test is false for a missing or destroyed Text, so a destroyed label is skipped rather
    /// than written to.
    /// </summary>
    void display_cash()
    {
        ReusableLives = PlayerPrefs.GetInt("Cash", 0);
        if (LivesText[0])
        {
            LivesText[0].text = ReusableLives + " $";
        }
        if (LivesText[1])
        {
            LivesText[1].text = ReusableLives + " $";
        }
    }
    /// <summary>
    /// Called through `Invoke` by name from `Update` and `MenuUI` to restore normal game speed
    /// after a delay.
    /// </summary>
    void TimeScale1()
    {
        Time.timeScale = 1;
    }
    public void Link1()
    {

    }
    public void Link2()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // While `CarSelected` is at least 1, the camera eases toward `car1` each frame. It covers
        // a fraction of `Time.deltaTime` of the remaining gap: at 60 fps that is about 1/60 of the
        // distance per frame, so it slows as it nears the target.
        if (CarSelected >= 1)
        {
            cam.transform.position = Vector3.Lerp(cam.transform.position, car1.transform.position, Time.deltaTime * 1f);
            cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, car1.transform.rotation, Time.deltaTime * 1f);
            // Escape works as a back key. The else-if chain checks panels in a fixed order (exit,
            // menu, showroom, levels, settings), and only the first active one is handled per key
            // press.
            if (Input.GetKeyDown(KeyCode.Escape))
            {

                // With the exit prompt open, Escape cancels it and returns to the main menu with
                // the ad and animator state of the menu.
                if (ExitPanel.activeSelf == true)
                {

                    ExitPanel.SetActive(false);
                    MenuPanel.SetActive(true);
                    MainAd.SetActive(true);
                    SettingsPanel.SetActive(false);

                }
                else if (MenuPanel.activeSelf == true)
                {
                    Invoke("TimeScale1", 1f);
                    MenuPanel.SetActive(false);
                    ExitPanel.SetActive(true);
                    MainAd.SetActive(false);
                    SettingsPanel.SetActive(false);

                }
                else if (ShowRoom.activeSelf == true)
                {
                    Invoke("TimeScale1", 1f);
                    ShowroomPanel.SetActive(false);
                    ShowRoom.SetActive(false);
                    MenuPanel.SetActive(true);
                    mainMenu.enabled = true;
                    MainAd.SetActive(true);
                    SettingsPanel.SetActive(false);

                }
                else if (LevelsPanel.activeSelf == true)
                {
                    ExitPanel.SetActive(false);
                    ShowRoom.SetActive(true);
                    ShowroomPanel.SetActive(true);
                    mainMenu.enabled = false;
                    LevelsPanel.SetActive(false);
                    SettingsPanel.SetActive(false);
               
                }
                else if (SettingsPanel.activeSelf == true)
                {
                    ExitPanel.SetActive(false);
                    ShowRoom.SetActive(false);
                    ShowroomPanel.SetActive(false);
                    mainMenu.enabled = false;
                    MenuPanel.SetActive(true);
                    LevelsPanel.SetActive(false);
                    SettingsPanel.SetActive(false);
                   
                }
            }

        }

    }
    /// <summary>
    /// Steps the showroom forward by one using `dummyCarNo`. The increment only happens while the
    /// index is 1 or less, so it stops at 2 (0 → 1 → 2 → 2). The method then hides every model and
    /// shows `carRoom[dummyCarNo]`.
    /// </summary>
    public void nextBtn()
    {
        if (dummyCarNo <= 1)
        {
            dummyCarNo++;
        }
        for (int i = 0; i < carRoom.Length; i++)
        {
            carRoom[i].SetActive(false);
        }
        carRoom[dummyCarNo].SetActive(true);
    }
    /// <summary>
    /// Mirror of `nextBtn`: it decrements only while the index is 1 or more, so it stops at 0 (2 →
    /// 1 → 0 → 0). It then shows that single model.
    /// </summary>
    public void prvBtn()
    {
        if (dummyCarNo >= 1)
        {
            dummyCarNo--;
        }
        for (int i = 0; i < carRoom.Length; i++)
        {
            carRoom[i].SetActive(false);
        }
        carRoom[dummyCarNo].SetActive(true);
    }
    /// <summary>
    /// Handles button events by exact, case-sensitive name, so "Cros" and "cross" are different
    /// buttons. Each branch is a separate if, but at most one can match a given string, and an
    /// unknown name does nothing.
    /// </summary>
    public void MenuUI(string buttonName)
    {
        // Hides the main menu at once and shows the showroom. The `showroom` method is scheduled 1
        // second later to reveal the showroom panel.
        if (buttonName == "play")
        {
            MenuPanel.SetActive(false);
            ShowRoom.SetActive(true);
            mainMenu.enabled = false;
            MainAd.SetActive(false);
            Invoke("showroom", 1f);
        }
        if (buttonName == "Store")
        {
            MenuPanel.SetActive(false);
            ShowRoom.SetActive(false);
            mainMenu.enabled = false;
            MainAd.SetActive(false);
            ShowroomPanel.SetActive(false);
            StorePanel.SetActive(true);
        }
        // Leaves the store and returns to the showroom with its panel.
        if (buttonName == "Storeback")
        {
            MenuPanel.SetActive(false);
            ShowRoom.SetActive(true);
            mainMenu.enabled = false;
            MainAd.SetActive(false);
            ShowroomPanel.SetActive(true);
            StorePanel.SetActive(false);
        }
        // Returns from the level list to the showroom.
        if (buttonName == "back1")
        {

            ExitPanel.SetActive(false);
            ShowRoom.SetActive(true);
            ShowroomPanel.SetActive(true);
            LevelsPanel.SetActive(false);
            mainMenu.enabled = false;
        }
        // Buys the car selected in the showroom. Each case checks a fixed price against saved
        // cash, marks `PlayerCarN` as owned, subtracts the price, redraws both labels and saves.
        // If cash is short, nothing changes.
        if (buttonName == "Buy")
        {
            print(CarSelected);
            switch (CarSelected)
            {
                // Car 1 costs 2000. For example, with 2500 cash this leaves 500 and swaps `Lock`
                // for `Play`.
                case 1:
                    if (PlayerPrefs.GetInt("Cash") >= 2000)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar1", 1);
                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 2000);

                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 2000)
                    {
                    }
                    break;

                case 2:

                    if (PlayerPrefs.GetInt("Cash") >= 2000)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar2", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 2000);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 2000)
                    {
                    }
                    break;
                // Car 3 costs 3000. A balance of exactly 3000 passes the check and ends at 0.
                case 3:
                    if (PlayerPrefs.GetInt("Cash") >= 3000)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar3", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 3000);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 3000)
                    {
                    }
                    break;
                // Car 4 costs 3200, so 3500 cash leaves 300.
                case 4:
                    if (PlayerPrefs.GetInt("Cash") >= 3200)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar4", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 3200);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 3200)
                    {
                    }
                    break;
                // From here the prices rise: car 5 is 3500, car 6 is 4500, car 7 is 5000, car 8 is
                // 5500, car 9 is 6500 and car 10 is 7500. Each case follows the same pattern as
                // car 1.
                case 5:
                    if (PlayerPrefs.GetInt("Cash") >= 3500)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar5", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 3500);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 3500)
                    {
                    }
                    break;

                case 6:
                    if (PlayerPrefs.GetInt("Cash") >= 4500)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar6", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 4500);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 4500)
                    {
                    }
                    break;

                case 7:
                    if (PlayerPrefs.GetInt("Cash") >= 5000)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar7", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 5000);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 5000)
                    {
                    }
                    break;

                case 8:
                    if (PlayerPrefs.GetInt("Cash") >= 5500)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar8", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 5500);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 5500)
                    {
                    }
                    break;

                case 9:
                    if (PlayerPrefs.GetInt("Cash") >= 6500)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar9", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 6500);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 6500)
                    {
                    }
                    break;

                case 10:
                    if (PlayerPrefs.GetInt("Cash") >= 7500)
                    {
                        Play.SetActive(true);
                        Lock.SetActive(false);
                        ShowRoom.SetActive(true);
                        mainMenu.enabled = false;
                        MainAd.SetActive(false);
                        ShowroomPanel.SetActive(true);
                        PlayerPrefs.SetInt("PlayerCar10", 1);

                        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 7500);
                        Debug.Log("Cash =" + PlayerPrefs.GetInt("Cash"));
                        ReusableLives = PlayerPrefs.GetInt("Cash");

                        LivesText[0].text = ReusableLives + " $";
                        LivesText[1].text = ReusableLives + " $";
                        PlayerPrefs.Save();

                    }
                    else if (PlayerPrefs.GetInt("Cash") < 7500)
                    {
                    }
                    break;
                // Any `CarSelected` outside 1 to 10 only prints a message, and nothing is bought
                // or saved.
                default:
                    print("In Correct Car");
                    break;
            }
        }
        // Opens the level list and hides the showroom and the main menu.
        if (buttonName == "levels")
        {

            ShowroomPanel.SetActive(false);
            ShowRoom.SetActive(false);
            MenuPanel.SetActive(false);
            LevelsPanel.SetActive(true);

        }
        // Back behaves differently when arriving straight from the previous scene
        // (`GameDesign.isnext`): it goes directly to the main menu. After either path it shows an
        // interstitial unless ads have been removed.
        if (buttonName == "back")
        {
            if (GameDesign.isnext == true)
            {
                ShowRoom.SetActive(false);
                ShowroomPanel.SetActive(false);
                MenuPanel.SetActive(true);
                LevelsPanel.SetActive(false);
            }
            else
            {
                // Closing the exit panel ends the call. The other checks are separate ifs, so a
                // later check sees panels that an earlier one in the same call has just activated.
                if (ExitPanel.activeSelf == true)
                {
                    MenuPanel.SetActive(true);
                    ExitPanel.SetActive(false);
                }
                else if (MenuPanel.activeSelf == true)
                {
                    MenuPanel.SetActive(false);
                    ExitPanel.SetActive(true);
                    MainAd.SetActive(false);
                }
                if (ShowRoom.activeSelf == true)

                {
                    ShowroomPanel.SetActive(false);
                    ShowRoom.SetActive(false);
                    MenuPanel.SetActive(true);
                    mainMenu.enabled = true;
                    MainAd.SetActive(true);
                }
                if (LevelsPanel.activeSelf == true)
                {
                    LevelsPanel.SetActive(false);
                    ShowRoom.SetActive(true);
                    MainAd.SetActive(false);
                }
            }
            // A missing "AdsRemove" key reads as 0, so ads are shown until `removeAds` stores 1.
            if (PlayerPrefs.GetInt("AdsRemove") == 0)
            {
                AdsManager.Instance.ShowInterstitialAndHeyzapFunc();
            }
        }
        // Quits the application from the exit prompt's confirm button.
        if (buttonName == "yes")
        {
            Application.Quit();
        }
        // Closes the exit prompt and the watch-video panel and returns to the showroom. Normal
        // time is restored after 1 second.
        if (buttonName == "Cros")
        {
            Invoke("TimeScale1", 1f);
            ShowroomPanel.SetActive(true);
            ShowRoom.SetActive(true);
            ExitPanel.SetActive(false);
            WatchVideoPanel.SetActive(false);
            MenuPanel.SetActive(false);
            LevelsPanel.SetActive(false);
            MainAd.SetActive(false);

        }
        if (buttonName == "watchvideo")
        {
        }
        // Hides only the child at index 1 of the watch-video panel, so that panel needs at least
        // two children.
        if (buttonName == "close")
        {

            WatchVideoPanel.transform.GetChild(1).gameObject.SetActive(false);
        }
        // Cancels the exit prompt, returns to the main menu, and shows ads unless they were
        // removed.
        if (buttonName == "no")
        {
            ExitPanel.SetActive(false);
            MenuPanel.SetActive(true);
            MainAd.SetActive(true);
            if (PlayerPrefs.GetInt("AdsRemove") == 0)
            {
                AdsManager.Instance.ShowUnityAndInterstitialAndHeyzapFunc();
            }
        }
        if (buttonName == "cross")
        {
            ExitPanel.SetActive(false);
            MenuPanel.SetActive(true);
        }
        // Opens the exit prompt from the main menu. Passing a 0-second delay to `TimeScale1`
        // restores normal time on the next invoke check rather than immediately.
        if (buttonName == "exit")
        {




            Invoke("TimeScale1", 0f);
            ExitPanel.SetActive(true);
            MenuPanel.SetActive(false);

        }
        if (buttonName == "failedVideo")
        {
            VideoFailedPanel.SetActive(false);
        }
        // Moves to the next car, wrapping past the last model back to 1. With 3 models: 3 → 4,
        // which exceeds 3, so it becomes 1. It then shows `Play` if the car is owned, or `Lock`
        // with its price text if not, and displays the matching model.
        if (buttonName == "next")
        {


            CarSelected++;
            Debug.Log("CarNo:" + CarSelected);
            if (CarSelected > carRoom.Length)
            {
                CarSelected = 1;
            }

            // The price text shown for each car comes from these literal strings, not from the
            // amounts the "Buy" cases subtract.
            if (CarSelected == 1)
            {
                if (PlayerPrefs.GetInt("PlayerCar1") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "1000 $";
                }
            }
            if (CarSelected == 2)
            {
                if (PlayerPrefs.GetInt("PlayerCar2") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "2000 $";
                }
            }
            if (CarSelected == 3)
            {
                if (PlayerPrefs.GetInt("PlayerCar3") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "3000 $";
                }
            }
            if (CarSelected == 4)
            {
                if (PlayerPrefs.GetInt("PlayerCar4") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "3200 $";
                }
            }
            if (CarSelected == 5)
            {
                if (PlayerPrefs.GetInt("PlayerCar5") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "3500 $";
                }
            }
            if (CarSelected == 6)
            {
                if (PlayerPrefs.GetInt("PlayerCar6") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "4500 $";
                }
            }
            if (CarSelected == 7)
            {
                if (PlayerPrefs.GetInt("PlayerCar7") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "5000 $";
                }
            }
            if (CarSelected == 8)
            {
                if (PlayerPrefs.GetInt("PlayerCar8") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "5500 $";
                }
            }
            if (CarSelected == 9)
            {
                if (PlayerPrefs.GetInt("PlayerCar9") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "6500 $";
                }
            }
            if (CarSelected == 10)
            {
                if (PlayerPrefs.GetInt("PlayerCar10") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "7500 $";
                }
            }

            // Hides all models and then shows the selected one. The 1-based `CarSelected` becomes
            // 0-based here, so car 1 is `carRoom[0]`.
            for (int i = 0; i < carRoom.Length; i++)
            {
                carRoom[i].SetActive(false);
            }
            carRoom[CarSelected - 1].SetActive(true);
        }
        // Moves to the previous car, wrapping below 1 to `carRoom.Length` (1 → 0, which becomes
        // the last index). It refreshes `Play`, `Lock` and the price text the same way as "next".
        if (buttonName == "prev")
        {

            CarSelected--;
            Debug.Log("CarNo:" + CarSelected);
            if (CarSelected < 1)
            {
                CarSelected = carRoom.Length;
            }

            if (CarSelected == 1)
            {
                if (PlayerPrefs.GetInt("PlayerCar1") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "1000 $";
                }
            }
            if (CarSelected == 2)
            {
                if (PlayerPrefs.GetInt("PlayerCar2") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "2000 $";
                }
            }
            if (CarSelected == 3)
            {
                if (PlayerPrefs.GetInt("PlayerCar3") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "3000 $";
                }
            }
            if (CarSelected == 4)
            {
                if (PlayerPrefs.GetInt("PlayerCar4") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "3200 $";
                }
            }
            if (CarSelected == 5)
            {
                if (PlayerPrefs.GetInt("PlayerCar5") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "3500 $";
                }
            }
            if (CarSelected == 6)
            {
                if (PlayerPrefs.GetInt("PlayerCar6") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "4500 $";
                }
            }
            if (CarSelected == 7)
            {
                if (PlayerPrefs.GetInt("PlayerCar7") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "5000 $";
                }
            }
            if (CarSelected == 8)
            {
                if (PlayerPrefs.GetInt("PlayerCar8") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "5500 $";
                }
            }
            if (CarSelected == 9)
            {
                if (PlayerPrefs.GetInt("PlayerCar9") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "6500 $";
                }
            }
            if (CarSelected == 10)
            {
                if (PlayerPrefs.GetInt("PlayerCar10") == 1)
                {
                    Play.SetActive(true);
                    Lock.SetActive(false);
                }
                else
                {
                    Play.SetActive(false);
                    Lock.SetActive(true);
                    LevelNeededTounlock.text = "7500 $";
                }
            }


            for (int i = 0; i < carRoom.Length; i++)
            {
                carRoom[i].SetActive(false);
            }
            carRoom[CarSelected - 1].SetActive(true);
        }
        // Opens an external store page through `Application.OpenURL`.
        if (buttonName == "MoreGames")
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
        }
        if (buttonName == "QuiteAd")
        {
        }
        if (buttonName == "rate")
        {
        }
    }
    /// <summary>
    /// Opens the same store page as the "MoreGames" button, for callers that need a method with no
    /// parameter.
    /// </summary>
    public void MoreGamesFunc()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
    /// <summary>
    /// Redraws both cash labels with the " $" suffix and syncs `ReusableLives` from saved cash.
    /// </summary>
    public void SetLives()
    {
        LivesText[0].text = PlayerPrefs.GetInt("Cash") + " $";
        LivesText[1].text = PlayerPrefs.GetInt("Cash") + " $";
        ReusableLives = PlayerPrefs.GetInt("Cash", 0);
    }

    /// <summary>
    /// Runs 1 second after "play" through `Invoke`. It reveals the showroom panel and hides the
    /// main menu again.
    /// </summary>
    private void showroom()
    {

        ShowroomPanel.SetActive(true);
        MenuPanel.SetActive(false);


    }
    /// <summary>
    /// Records the chosen level in the static `Level` so that it survives the scene change. It
    /// shows the loading screen, loads the scene whose build index equals `levelNum`, and then,
    /// unless ads were removed, shows an interstitial and hides the banner.
    /// </summary>
    public void LevelToSelect(int levelNum)
    {
        Level = levelNum;
        Loading.SetActive(true);
        Application.LoadLevel(levelNum);
        SceneManager.LoadSceneAsync(levelNum);

        if (PlayerPrefs.GetInt("AdsRemove") == 0)
        {
            AdsManager.Instance.ShowInterstitialAndHeyzapFunc();
            AdsManager.Instance.HideBanner();
        }

    }
    /// <summary>
    /// Redraws both cash labels with the bare number and no " $" suffix. Unlike `SetLives`, it
    /// leaves `ReusableLives` unchanged.
    /// </summary>
    public void refresh_cash()
    {
        LivesText[0].text = PlayerPrefs.GetInt("Cash") + "";
        LivesText[1].text = PlayerPrefs.GetInt("Cash") + "";
    }

    /// <summary>
    /// Stores the flag that every ad call in this class checks. It is not saved explicitly, so it
    /// is written to disk at the next `PlayerPrefs.Save` or normal quit.
    /// </summary>
    public void removeAds()
    {
        PlayerPrefs.SetInt("AdsRemove", 1);
    }

    /// <summary>
    /// Opens the game's store listing through `Application.OpenURL`.
    /// </summary>
    public void RatuUsFunc()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.speed.car.racer.racingcar.citydriving");
    }

}
