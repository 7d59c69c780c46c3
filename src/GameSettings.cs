/*
 * Loads the sound and music switches from PlayerPrefs when the object wakes, shows each on its
 * button with the on or off sprite, and starts the menu music when music is on. Each toggle method
 * flips a private bool, swaps the sprite, saves 1 or 0 under the matching key and starts or stops
 * the audio. The bools, not the saved ints, decide whether PlayClickSound and PlayBackgroundMusic
 * make any sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSettings : MonoBehaviour
{
    public AudioSource audioSourceMenuMusic;
    public AudioSource audioSourceClickSound;
    public GameObject buttonSoundon;
    public GameObject buttonMusicon;
    public Sprite oNSprite;
    public Sprite oFFSprite;
    /// <summary>
    /// These hold the ints loaded in Awake; after that only musicStatus changes, set by
    /// PlayBackgroundMusic and StopBackgroundMusic.
    /// </summary>
    private int soundStatus;
    private int musicStatus;
    // to handle turn on and off game sound status
    private bool turnSoundON = true;
    private bool turnMusicON = true;

    void Awake()
    {
        // With no saved key, sound defaults to on. A saved value counts as on only when it equals
        // ON, so 0 or any other number turns it off.
        if (PlayerPrefs.HasKey(GameConstants.KEY_SOUND_ON_AND_OFF))
        {
            soundStatus = PlayerPrefs.GetInt(GameConstants.KEY_SOUND_ON_AND_OFF);
        }
        else
        {
            soundStatus = GameConstants.ON;
        }
        //handling the game sound ON and OFF buttons during start
        if (GameConstants.ON == soundStatus)
        {
            turnSoundON = true;
            print(turnSoundON + "if");
            buttonSoundon.GetComponent<Image>().sprite = oNSprite;
        }
        else
        {
            turnSoundON = false;
            print(turnSoundON + "else");
            buttonSoundon.GetComponent<Image>().sprite = oFFSprite;
        }
        // handling background music start
        if (PlayerPrefs.HasKey(GameConstants.KEY_BACKGROUND_MUSIC_ON_AND_OFF))
        {
            musicStatus = PlayerPrefs.GetInt(GameConstants.KEY_BACKGROUND_MUSIC_ON_AND_OFF);
        }
        else
        {
            musicStatus = GameConstants.ON;
        }
        if (GameConstants.ON == musicStatus)
        {
            turnMusicON = true;
            print(turnMusicON + "if");
            buttonMusicon.GetComponent<Image>().sprite = oNSprite;
            PlayBackgroundMusic();
        }
        else
        {
            turnMusicON = false;
            print(turnMusicON + "else");
            buttonMusicon.GetComponent<Image>().sprite = oFFSprite;
        }
    }

    /// <summary>
    /// Plays only while turnSoundON is true, so every click routed through this method is silent
    /// when sound is off.
    /// </summary>
    public void PlayClickSound()
    {
        if (turnSoundON)
        {
            audioSourceClickSound.Play();
        }
    }

    public void ToggleSoundButton()
    {
        // The click follows the flip and the click source's switch, so it is heard when sound is
        // turned on but not when it is turned off.
        turnSoundON = !turnSoundON;
        if (turnSoundON)
        {
            print(turnSoundON + "if");
            buttonSoundon.GetComponent<Image>().sprite = oNSprite;
            SaveClickSoundStatus(GameConstants.ON);
            audioSourceClickSound.enabled = true;
        }
        else if (!turnSoundON)
        {
            print(turnSoundON + "else");
            buttonSoundon.GetComponent<Image>().sprite = oFFSprite;
            SaveClickSoundStatus(GameConstants.OFF);
            audioSourceClickSound.enabled = false;
        }
        PlayClickSound();
    }

    void SaveClickSoundStatus(int status)
    {
        PlayerPrefs.SetInt(GameConstants.KEY_SOUND_ON_AND_OFF, status);
    }

    public void PlayBackgroundMusic()
    {
        // Checking the flag here means that neither Awake nor the music toggle can start music the
        // player has switched off.
        if (turnMusicON == true)
        {
            musicStatus = GameConstants.ON;
            audioSourceMenuMusic.Play();
        }
    }

    public void StopBackgroundMusic()
    {
        musicStatus = GameConstants.OFF;
        audioSourceMenuMusic.Stop();
    }

    public void ToggleMusicButton()
    {
        // The click plays before the music changes, so whether it is heard depends only on the
        // sound switch, not on the music switch.
        turnMusicON = !turnMusicON;
        PlayClickSound();
        if (turnMusicON)
        {
            print(turnMusicON + "if");
            buttonMusicon.GetComponent<Image>().sprite = oNSprite;
            PlayBackgroundMusic();
            SaveBackgroundMusicStatus(GameConstants.ON);
            PlayBackgroundMusic();
        }
        else if (!turnMusicON)
        {
            print(turnMusicON + "else");
            buttonMusicon.GetComponent<Image>().sprite = oFFSprite;
            SaveBackgroundMusicStatus(GameConstants.OFF);
            StopBackgroundMusic();
        }
    }

    void SaveBackgroundMusicStatus(int status)
    {
        PlayerPrefs.SetInt(GameConstants.KEY_BACKGROUND_MUSIC_ON_AND_OFF, status);
    }
}
