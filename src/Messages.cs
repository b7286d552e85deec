/*
 * Drives the piano's feedback Text: a green score line from Melody.GetScore, a random green or red
 * remark per key press, or nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Messages : MonoBehaviour {

    public Text text;
    public Melody melody;

    public string[] goodMessages;
    public string[] badMessages;

    Color green = new Color(0.11f, 1f, 0f);
    Color red = new Color(1f, 0f, 0f);

    public void ShowScore() {
        text.color = green;
        text.text = "Score: " + melody.GetScore() + "%";
    }

    public void ShowMessage(bool good) {
        if (good) {
            text.color = green;
            // Integer Random.Range excludes its maximum, so every array index can be chosen.
            text.text = goodMessages[Random.Range(0, goodMessages.Length)];
        }
        else
        {
            text.color = red;
            text.text = badMessages[Random.Range(0, badMessages.Length)];
        }
    }

	public void Clear(){
        text.text = string.Empty;
    }
}
