/*
 * Handles the piano menu's buttons: free play, returning to the menu, retrying the current melody
 * and leaving the scene. Each click finds the menu Animator and the Piano by tag.
 */
using UnityEngine;

public class ButtonController : MonoBehaviour {

    public Messages messages;
    public FillMelodiesList fillMelodiesList;
    public PianoButtons pianoButtonsScript;

	public void Exit()  {
        // Loads the scene at build index 1 asynchronously.
        Application.LoadLevelAsync(1);
    }

    public void JustPlay() {
        Animator menuAnimator = GameObject.FindGameObjectWithTag("PianoMenu").GetComponent<Animator>();
        menuAnimator.SetTrigger("Hide");

        Piano pianoScript = GameObject.FindGameObjectWithTag("Piano").GetComponent<Piano>();
        pianoScript.Show();
        // Only buttons[0] of PianoButtons becomes clickable here; Piano.PlayMelody is what enables
        // the rest.
        pianoButtonsScript.EnableExit();
    }

    public void GoBackToMenu() {
        // Rebuilding the list reloads scores, so a best set in the last round shows.
        fillMelodiesList.LoadList(AllMelodies.Melodies);

        Piano pianoScript = GameObject.FindGameObjectWithTag("Piano").GetComponent<Piano>();
        pianoScript.Stop();
        pianoScript.Hide();
        messages.Clear();

        Animator menuAnimator = GameObject.FindGameObjectWithTag("PianoMenu").GetComponent<Animator>();
        menuAnimator.SetTrigger("Show");
    }

    public void Retry() {
        Piano pianoScript = GameObject.FindGameObjectWithTag("Piano").GetComponent<Piano>();
        pianoScript.Stop();
        // Play with no argument replays the last melody chosen.
        pianoScript.Play();
        messages.Clear();
    }
}
