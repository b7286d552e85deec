/*
 * Toggles whether the piano's buttons are clickable; all of them start disabled in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class PianoButtons : MonoBehaviour {

    public Button[] buttons;

	// Use this for initialization
	void Start () {
        DisableButtons();
	}
	
	public void EnableButtons () {
        foreach (Button button in buttons) {
            button.interactable = true;
        }
	}

    public void DisableButtons()
    {
        foreach (Button button in buttons)
        {
            button.interactable = false;
        }
    }

    public void EnableExit() {
        // Enables only the first button and leaves the rest as they were.
        buttons[0].interactable = true;
    }
}
