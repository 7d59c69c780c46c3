using UnityEngine;

public class GamePlayGUI : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {

    }
	
    // Update is called once per frame
    void Update ()
    {
		
    }

    /// <summary>
    /// GUIs the button handler.
    /// </summary>
    /// <param name="buttonName">Button name.</param>
    public void GUIButton (string buttonName)
    {
        // Restart reloads whichever scene is open, by its build index.
        if (buttonName == "restart") {
			Application.LoadLevel (Application.loadedLevel);
		}
        // Home and next load fixed build indices 1 and 0.
        if (buttonName == "home") {
			Application.LoadLevel (1);
		}

        if (buttonName == "next") {
			Application.LoadLevel (0);
		}
    }
}
