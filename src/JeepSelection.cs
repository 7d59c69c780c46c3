/*
 * Runs a vehicle selection menu in which next() moves the one active entry of bikes forward a slot
 * and shows a buy or a select button depending on whether that vehicle is stored as owned in
 * PlayerPrefs. The static fields are shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class JeepSelection : MonoBehaviour {

    public static int currentLevel = 0;
    public static int currentBike = 0;

    public static float currentTime;
    private int bikeIndex=0;

    public static JeepSelection instance;
    public GameObject menuPanel;

    public GameObject BikeSeletionPanel;
    public GameObject LevelsPanel;
    public GameObject LoadingPanel;
    public GameObject QuitPanel;

    public GameObject[] bikes;
    public GameObject lvls;
    public GameObject select;
    public GameObject buyBtn;
    public int coins;
    public Text Total_coins;

    public Sprite[] soundOnOff;
    bool isSound;
    public Button Sound;
    public Animator NotEnoughCoins;



	void Start () 
    {

	}


	// Update is called once per frame
	void Update () {
	}


    /// <summary>
    /// Finds the first active entry, activates the next one and hides the current one; on the last
    /// entry nothing changes. Example: with entry 1 active, entry 2 is shown and key "bike3"
    /// decides the buttons.
    /// </summary>
    public void next()
    {
        for (int i = 0; i < bikes.Length; i++)
        {
            if (bikes[i].activeSelf == true)
            {
                if (i < bikes.Length - 1)
                {
                    bikes[i + 1].SetActive(true);
			bikeIndex = i+1;




                    bikes[i].SetActive(false);
			if(bikeIndex == 0)
			{
				buyBtn.SetActive(false);
				select.SetActive(true);
		
			}

			if(bikeIndex == 1)
			{
				// A stored 0, which is also what GetInt returns for a missing key, means not
				// owned, so buy is shown.
				if(PlayerPrefs.GetInt("bike2") == 0)
				{
					buyBtn.SetActive(true);
					select.SetActive(false);
				}
				else
				{
					buyBtn.SetActive(false);
					select.SetActive(true);
				}
			}
			
			if(bikeIndex == 2)
			{
			if(PlayerPrefs.GetInt("bike3") == 0)
				{
					buyBtn.SetActive(true);
					select.SetActive(false);
				}
				else
				{
					buyBtn.SetActive(false);
					select.SetActive(true);
				}
			}
			
			if(bikeIndex == 3)
			{
				if(PlayerPrefs.GetInt("bike4") == 0)
				{
					buyBtn.SetActive(true);
					select.SetActive(false);
				}
				else
				{
					buyBtn.SetActive(false);
					select.SetActive(true);
				}
			}

			if(bikeIndex == 4)
			{
				if(PlayerPrefs.GetInt("bike5") == 0)
				{
					buyBtn.SetActive(true);
					select.SetActive(false);
				}
				else
				{
					buyBtn.SetActive(false);
					select.SetActive(true);
				}
			}
			// Stops after the first active entry, or the entry just activated would be advanced
			// again in the same call.
			break;
                }
			
          
		}
        }
    }
}
