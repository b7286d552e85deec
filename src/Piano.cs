/*
 * Coordinates the on-screen piano. It shows and hides its animators, runs the countdown before a
 * melody, forwards key presses to Melody and to the sound controller, and remembers the last
 * chosen melody ID so Play can replay it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Piano : MonoBehaviour {

    public Image[] pianoKeys;

    public Melody melody;

    public Countdown countDown;

    public Animator pianoButtons;
    public Animator pianoAnimator;

    public PianoButtons pianoButtonsScript;

    public MelodyName melodyName;

    private bool isShown;

    private int melodyID;
	
	public void Show()
    {
        pianoAnimator.SetTrigger("Show");
        pianoButtons.SetTrigger("Show");
    }

    /// <summary>
    /// Passing -1 keeps the stored melodyID, as Retry does.
    /// </summary>
    public void Play(int melodyID=-1)
    {
        if (melodyID != -1)
        {
            this.melodyID = melodyID;

            melodyName.ShowMelodyName(AllMelodies.Melodies[melodyID].Name);
        }

        // When the piano is already shown, the melody starts after the countdown's 4 seconds.
        // Otherwise the show animation gets 1 second, so the countdown starts at 1 second and the
        // melody at 5.
        if (isShown)
        {
            StartCountdown();
            Invoke("PlayMelody", Countdown.CountdownTime );
        }
        else
        {
            pianoAnimator.SetTrigger("Show");
            pianoButtons.SetTrigger("Show");

            Invoke("StartCountdown", 1);
            Invoke("PlayMelody", Countdown.CountdownTime + 1);

            isShown = true;
        }
    }

    public void Hide()
    {
        pianoAnimator.SetTrigger("Hide");
        pianoButtons.SetTrigger("Hide");

        melodyName.HideMelodyName();

        isShown = false;
    }

    void StartCountdown() {
        countDown.StartCountdown();
    }

    void PlayMelody() {
        pianoButtonsScript.EnableButtons();

        melody.Load(melodyID);
        melody.Play(pianoKeys);
    }

    /// <summary>
    /// Starts a melody at once, with no countdown and without enabling the buttons or storing the
    /// ID.
    /// </summary>
    public void PlayMelodyBoss(int melodyID)
    {
        melody.Load(melodyID);
        melody.Play(pianoKeys);
    }

    public void Stop() {

        // Buttons are disabled before Melody.Stop, which shows and saves the score if a round was
        // running.
        pianoButtonsScript.DisableButtons();
        
        melody.Stop();
    }

    public void KeyDown(int key)
    {
        melody.KeyDown(key);

        // Keys 1 to 8 map to A through G and then A_2; any other key falls back to A.
        string noteName = "A";

        switch (key)
        {
            case 1:
                noteName = "A";
                break;

            case 2:
                noteName = "B";
                break;

            case 3:
                noteName = "C";
                break;

            case 4:
                noteName = "D";
                break;

            case 5:
                noteName = "E";
                break;

            case 6:
                noteName = "F";
                break;

            case 7:
                noteName = "G";
                break;

            case 8:
                noteName = "A_2";
                break;
        }

        SoundController.Static.playSoundFromName(noteName);
    }

    public void KeyUp(int key)
    {
        melody.KeyUp(key);
    }
}
