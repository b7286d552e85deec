/*
 * Shows or blanks the current melody's name in a Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class MelodyName : MonoBehaviour {

    public Text text;
	
	public void ShowMelodyName(string name) {
        text.text = name;
    }

    public void HideMelodyName() {
        text.text = string.Empty;
    }
}
