/*
 * Holds the game's shared names and numbers as static fields: PlayerPrefs key strings, on and off
 * flag values, level numbers, level, score and panel names, duty locations and kill targets for
 * each mission. GameSettings reads and writes the sound and music keys with ON and OFF. The fields
 * are static but not readonly, so any code can change them at run time and every reader then sees
 * the new value.
 */
using UnityEngine;

public static class GameConstants
{
    public static string KEY_TOTAL_MISSION_LEVELS = "Total_Mission_Levels";
    public static string KEY_CURRENT_MISSION_LEVEL = "Current_Mission_Level";
    public static string KEY_TOTAL_UNLOCKED_MISSIONS = "Total_Unlocked_Missions";
    public static string KEY_BACKGROUND_MUSIC_ON_AND_OFF = "Background_Music_ON_And_OFF";
    public static string KEY_SOUND_ON_AND_OFF = "Sound_ON_And_OFF";
    /// <summary>
    /// Stored in PlayerPrefs as ints; GameSettings compares a loaded value only against ON, so any
    /// stored number other than 1 counts as off.
    /// </summary>
    public static int ON = 1;
    public static int OFF = 0;
    public static int TOTAL_MISSION_LEVELS = 6;
    /// <summary>
    /// The two menus take 0 and 1, so mission n is numbered n + 1: mission 1 is 2 and mission 5 is
    /// 6.
    /// </summary>
    public static int MISSION_LEVEL_MAIN_MENU = 0;
    public static int MISSION_LEVEL_MISSION_LEVELS_MENU = 1;
    public static int MISSION_LEVEL_1 = 2;
    public static int MISSION_LEVEL_2 = 3;
    public static int MISSION_LEVEL_3 = 4;
    public static int MISSION_LEVEL_4 = 5;
    public static int MISSION_LEVEL_5 = 6;
    public static string LEVEL_NAME_MAIN_MENU = "Main Menu";
    public static string LEVEL_NAME_MISSION_LEVEL_1 = "Level1";
    public static string LEVEL_NAME_MISSION_LEVEL_2 = "Level2";
    public static string LEVEL_NAME_MISSION_LEVEL_3 = "Level3";
    public static string SCORE_TOTAL = "Score_Total";
    public static string SCORE_LEVEL_1 = "Score_Level_1";
    public static string SCORE_LEVEL_2 = "Score_Level_2";
    public static string SCORE_LEVEL_3 = "Score_Level_3";
    public static string DIALOG_BOX_MAIN_MENU = "Panel_Main_Menu";
    public static string DIALOG_BOX_MISSIONS = "Panel_Missions";
    public static string DIALOG_BOX_QUIT = "Panel_Quit";
    public static string DIALOG_BOX_SETTINGS = "Panel_Settings";
    public static string DIALOG_BOX_MAIN = "Panel_Main";
    public static string DIALOG_BOX_MISSION_PAUSE = "Panel_Pause";
    public static string DIALOG_BOX_MISSION_COMPLETE = "Panel_Mission_Complete";
    public static string DIALOG_BOX_MISSION_FAILED = "Panel_Mission_Failed";
    public static string DUTY_LOCATION_DECK = "Deck";
    public static string DUTY_LOCATION_LIFT = "Lift";
    public static string DUTY_LOCATION_TOWER = "Tower";
    /// <summary>
    /// There is one target per mission, six in all, counted from 1 like the level names rather than
    /// from 2 like the level numbers.
    /// </summary>
    public static int TARGET_KILLS_MISSION_LEVEL_1 = 12;
    public static int TARGET_KILLS_MISSION_LEVEL_2 = 16;
    public static int TARGET_KILLS_MISSION_LEVEL_3 = 30;
    public static int TARGET_KILLS_MISSION_LEVEL_4 = 12;
    public static int TARGET_KILLS_MISSION_LEVEL_5 = 12;
    public static int TARGET_KILLS_MISSION_LEVEL_6 = 12;
}
