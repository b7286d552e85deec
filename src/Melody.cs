/*
 * Runs one practice round of a melody. Chained Invoke calls light each note's key for that note's
 * time, while the player's presses colour keys green or red. Seconds accumulate only while the lit
 * key is held. Piano calls Load and then Play; Stop or the last note's timer ends the round
 * through EndMelody, which shows the score and saves it if it is a new best. In game mode, each
 * press also hits the boss or lets it attack.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class Melody : MonoBehaviour {
    

    /// <summary>
    /// The resting key colour has zero alpha, so idle keys show no tint; lit keys use the same grey
    /// fully opaque.
    /// </summary>
    Color whiteColor = new Color(0.52f, 0.52f, 0.52f, 0);
    Color lightenKeyColor= new Color(0.52f, 0.52f, 0.52f);
    Color greenPressedKeyColor = new Color(0.21f, 1f, 0.28f);
    Color redPressedKeyColor = new Color(1f, 0f, 0f);

	private SingleSound[] sounds;

    private Image[] pianoKeys;
	
    private float overallTime;
    private bool canCountTime;
    private bool melodyBeingPlayed;

    private bool stop;

    private int melodyID;

    public Messages messages;
    public bool gameMode;
    public BossSystemManager bossSystemManger;

    private int soundsCounter;

    public void Load(int melodyID) {
        this.melodyID = melodyID;

        if (messages!=null)
            messages.Clear();

        // Takes a copy of the note list, so sounds is independent of the shared sequence.
        sounds = AllMelodies.Melodies[melodyID].GetMelody();
    }

    public void Play(Image[] piano) {
        pianoKeys = piano;
	    // Starting at -1 lets the first PlaySingleSound advance to note 0 without un-lighting a
	    // previous key.
	    soundsCounter = -1;
	    overallTime = 0;
	    canCountTime = false;
        stop = false;

        melodyBeingPlayed = true;

	    ClearPiano();
	    PlaySingleSound();
    }

    void PlaySingleSound() {
        if (stop) {
            EndMelody();
            return;
        }

        // Timing stops when the note changes, so holding the old key earns nothing for the new
        // one.
        canCountTime = false;

	    if (soundsCounter>=0)
		    pianoKeys[sounds[soundsCounter].Key-1].color = whiteColor;

	    ++soundsCounter;

	    pianoKeys[sounds[soundsCounter].Key-1].color = lightenKeyColor;

	    // Each note stays lit for its own Time; after the last note, EndMelody is scheduled
	    // instead.
	    if (soundsCounter+1 < sounds.Length)
		    Invoke ("PlaySingleSound", sounds[soundsCounter].Time);
	    else
		    Invoke ("EndMelody", sounds[soundsCounter].Time);
    }

    /// <summary>
    /// Ends a playing melody: keys cleared, the score shown and saved if it beats the best.
    /// </summary>
    void EndMelody() {
        if (!melodyBeingPlayed)
            return;

        melodyBeingPlayed = false;
        canCountTime = false;
        // Cancels a pending PlaySingleSound or EndMelody so an ended round does not keep
        // advancing.
        CancelInvoke();
        ClearPiano();

        if (messages != null)
            messages.ShowScore();

        string key = AllMelodies.Melodies[melodyID].Name;
        // Only a score higher than the stored best (default 0) is written under the melody's name.
        if (GetScore() > PlayerPrefs.GetInt(key, 0))
            PlayerPrefs.SetInt(key, GetScore());
    }

    void ClearPiano() {
	    if (pianoKeys!=null)
		    foreach (Image image in pianoKeys)
			    image.color = whiteColor;
    }

    public void Stop() {
        EndMelody();
        // Set after EndMelody, so a PlaySingleSound that still runs ends the round instead of
        // advancing; Play clears the flag.
        stop = true;
    }

    public void KeyDown(int key) {
        if (melodyBeingPlayed)
        {

            // A press counts only if it matches the lit key. Time then accrues in Update until
            // KeyUp, the next note or the end.
            if (key == sounds[soundsCounter].Key)
            {
                pianoKeys[sounds[soundsCounter].Key - 1].color = greenPressedKeyColor;
                canCountTime = true;

                if (messages != null)
                    messages.ShowMessage(true);

                if (gameMode)
                    bossSystemManger.AttackBoss();
            }
            else
            {
                pianoKeys[key - 1].color = redPressedKeyColor;
                canCountTime = false;

                if (messages != null)
                    messages.ShowMessage(false);

                if (gameMode)
                    bossSystemManger.GetCurrentBoss().Attack();
            }


            Debug.Log("Down " + key);
        }
    }

    public void KeyUp(int key) {
        if (melodyBeingPlayed)
        {
            if (key == sounds[soundsCounter].Key)
                pianoKeys[sounds[soundsCounter].Key - 1].color = lightenKeyColor;
            else
                pianoKeys[key - 1].color = whiteColor;

            canCountTime = false;

            Debug.Log("Up " + key);
        }
    }

    void Update () {
	    // Seconds accrue only on frames where the correct key is held.
	    if (canCountTime) {
		    overallTime += Time.deltaTime;
		    Debug.Log(overallTime);
	    }
    }

    public int GetScore() {
        float time = 0;

        if (sounds != null)
        {
            foreach (SingleSound sound in sounds)
            {
                time += sound.Time;
            }
        }
        else
            time = 100000;

        // The score is the percentage of the melody's total note time during which the correct key
        // was held, truncated to int. For the 14.4-second second melody, holding for 10.8 seconds
        // gives 1080 / 14.4 = 75. Without loaded notes, a fixed large divisor is used.
        return (int)(overallTime * 100 / time);
    }
}
