/*
 * Builds the game's fixed catalogue of eight melodies once per process and exposes them through
 * the static Melodies array, indexed by each melody's ID. Awake calls CreateMelodies, which names
 * each sequence, reads its best score from PlayerPrefs, assigns IDs 0 to 7 and appends its notes;
 * Awake then places the eight sequences into the array. Because every field is static, the
 * sequences outlive scene loads, and the wasInitialized flag keeps later Awake calls from
 * appending the notes a second time. LoadScores can be called again at any point to refresh the
 * scores, as the melody list does before it redraws.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AllMelodies : MonoBehaviour {

    /// <summary>
    /// Shared lookup read by the menu list, Melody and Piano. An entry is null until Awake has run,
    /// so readers in Start rely on this component's Awake coming first. Slot i must hold the
    /// sequence whose ID is i, because Melody.Load indexes this array with the ID.
    /// </summary>
    public static SoundsSequence[] Melodies = new SoundsSequence[8];

    /// <summary>
    /// Backing sequences, one per array slot; each starts empty and is filled only by
    /// CreateMelodies.
    /// </summary>
    static SoundsSequence melody1 = new SoundsSequence();
    static SoundsSequence melody2 = new SoundsSequence();
    static SoundsSequence melody3 = new SoundsSequence();
    static SoundsSequence melody4 = new SoundsSequence();
    static SoundsSequence melody5 = new SoundsSequence();
    static SoundsSequence melody6 = new SoundsSequence();
    static SoundsSequence melody7 = new SoundsSequence();
    static SoundsSequence melody8 = new SoundsSequence();

    /// <summary>
    /// Static like the sequences, so it stays true across scene reloads. Without it, every Awake
    /// would append a further copy of each note list, doubling melody lengths and the divisor used
    /// by Melody.GetScore.
    /// </summary>
    static bool wasInitialized = false;

	/// <summary>
	/// Runs CreateMelodies first so the sequences have names, scores and notes before they become
	/// reachable through Melodies.
	/// </summary>
	void Awake () {
        CreateMelodies();

        Melodies[0] = melody1;
        Melodies[1] = melody2;
        Melodies[2] = melody3;
        Melodies[3] = melody4;
        Melodies[4] = melody5;
        Melodies[5] = melody6;
        Melodies[6] = melody7;
        Melodies[7] = melody8;
    }


    /// <summary>
    /// Reads each melody's best score using its Name as the PlayerPrefs key, defaulting to 0 when
    /// nothing was saved. Names must already be set, which is why CreateMelodies assigns them
    /// before calling this. Melody.EndMelody writes under the same key, so a call here after a
    /// finished round picks up a new best.
    /// </summary>
    public static void LoadScores()
    {
        melody1.Score = PlayerPrefs.GetInt(melody1.Name, 0);
        melody2.Score = PlayerPrefs.GetInt(melody2.Name, 0);
        melody3.Score = PlayerPrefs.GetInt(melody3.Name, 0);
        melody4.Score = PlayerPrefs.GetInt(melody4.Name, 0);
        melody5.Score = PlayerPrefs.GetInt(melody5.Name, 0);
        melody6.Score = PlayerPrefs.GetInt(melody6.Name, 0);
        melody7.Score = PlayerPrefs.GetInt(melody7.Name, 0);
        melody8.Score = PlayerPrefs.GetInt(melody8.Name, 0);
    }


    /// <summary>
    /// The whole body runs at most once per process, guarded by wasInitialized, which is set only
    /// after the last note is added.
    /// </summary>
    public static void CreateMelodies()  {
        if (!wasInitialized) {
            // These names double as the PlayerPrefs keys for best scores, so renaming a melody
            // leaves its saved score under the old key.
            melody1.Name = "Gamma";
            melody2.Name = "A kitten climbed a fence";
            melody3.Name = "Happy Birthday";
            melody4.Name = "Silent night";
            melody5.Name = "Jingle bells";
            melody6.Name = "Star Wars";
            melody7.Name = "Yesterday";
            melody8.Name = "Hallelujah";

            // Scores are loaded here for the first time; FillMelodiesList.LoadList reloads them
            // before each redraw.
            LoadScores();

            // Each ID equals the sequence's index in Melodies. The list item buttons and Piano
            // pass the ID back, and Melody.Load uses it as an array index.
            melody1.ID = 0;
            melody2.ID = 1;
            melody3.ID = 2;
            melody4.ID = 3;
            melody5.ID = 4;
            melody6.ID = 5;
            melody7.ID = 6;
            melody8.ID = 7;

            // Each AddSound(time, key) adds one note. The key is a piano key from 1 to 8, used as
            // index key-1 into the key images and mapped to a note name by Piano.KeyDown. The time
            // is how many seconds that key stays lit before the next note. This scale is eight
            // one-second notes, 8 seconds in all, so holding the right key for 6 of them scores 6
            // * 100 / 8 = 75.
            melody1.AddSound(1f, 1);
            melody1.AddSound(1f, 2);
            melody1.AddSound(1f, 3);
            melody1.AddSound(1f, 4);
            melody1.AddSound(1f, 5);
            melody1.AddSound(1f, 6);
            melody1.AddSound(1f, 7);
            melody1.AddSound(1f, 8);

            // Eighteen notes of 0.8 seconds in two phrases of nine, for a total of 14.4 seconds in
            // scoring.
            melody2.AddSound(0.8f, 7);
            melody2.AddSound(0.8f, 5);
            melody2.AddSound(0.8f, 5);
            melody2.AddSound(0.8f, 6);
            melody2.AddSound(0.8f, 4);
            melody2.AddSound(0.8f, 4);
            melody2.AddSound(0.8f, 3);
            melody2.AddSound(0.8f, 5);
            melody2.AddSound(0.8f, 7);

            melody2.AddSound(0.8f, 7);
            melody2.AddSound(0.8f, 5);
            melody2.AddSound(0.8f, 5);
            melody2.AddSound(0.8f, 6);
            melody2.AddSound(0.8f, 4);
            melody2.AddSound(0.8f, 4);
            melody2.AddSound(0.8f, 3);
            melody2.AddSound(0.8f, 5);
            melody2.AddSound(0.8f, 3);


            // Twenty notes in all, 16 seconds.
            melody3.AddSound(0.8f, 7);
            melody3.AddSound(0.8f, 5);
            melody3.AddSound(0.8f, 7);
            melody3.AddSound(0.8f, 5);
            melody3.AddSound(0.8f, 7);
            melody3.AddSound(0.8f, 1);
            melody3.AddSound(0.8f, 7);
            melody3.AddSound(0.8f, 6);
            melody3.AddSound(0.8f, 5);

            melody3.AddSound(0.8f, 6);
            melody3.AddSound(0.8f, 6);
            melody3.AddSound(0.8f, 4);
            melody3.AddSound(0.8f, 6);
            melody3.AddSound(0.8f, 4);
            melody3.AddSound(0.8f, 6);
            melody3.AddSound(0.8f, 7);
            melody3.AddSound(0.8f, 6);
            melody3.AddSound(0.8f, 5);

            melody3.AddSound(0.8f, 4);
            melody3.AddSound(0.8f, 5);


            // Twenty-five notes, 20 seconds.
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 1);
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 5);
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 1);
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 5);
            melody4.AddSound(0.8f, 4);


            melody4.AddSound(0.8f, 4);
            melody4.AddSound(0.8f, 8);
            melody4.AddSound(0.8f, 8);
            melody4.AddSound(0.8f, 3);
            melody4.AddSound(0.8f, 3);
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 1);
            melody4.AddSound(0.8f, 1);
            melody4.AddSound(0.8f, 3);
            melody4.AddSound(0.8f, 8);
            melody4.AddSound(0.8f, 1);
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 1);
            melody4.AddSound(0.8f, 7);
            melody4.AddSound(0.8f, 5);
            melody4.AddSound(0.8f, 7);


            // Thirty-one notes, 24.8 seconds.
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 7);
            melody5.AddSound(0.8f, 3);
            melody5.AddSound(0.8f, 4);

            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 6);
            melody5.AddSound(0.8f, 6);
            melody5.AddSound(0.8f, 6);
            melody5.AddSound(0.8f, 7);
            melody5.AddSound(0.8f, 6);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);

            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 4);
            melody5.AddSound(0.8f, 4);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 4);
            melody5.AddSound(0.8f, 7);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);

            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);
            melody5.AddSound(0.8f, 5);

            // Thirty-two notes, 25.6 seconds.
            melody6.AddSound(0.8f, 3);
            melody6.AddSound(0.8f, 7);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 5);
            melody6.AddSound(0.8f, 4);
            melody6.AddSound(0.8f, 3);
            melody6.AddSound(0.8f, 7);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 5);
            melody6.AddSound(0.8f, 4);

            melody6.AddSound(0.8f, 3);
            melody6.AddSound(0.8f, 7);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 5);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 4);
            melody6.AddSound(0.8f, 3);
            melody6.AddSound(0.8f, 7);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 5);
            melody6.AddSound(0.8f, 4);
            melody6.AddSound(0.8f, 3);
            melody6.AddSound(0.8f, 7);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 5);
            melody6.AddSound(0.8f, 4);
            melody6.AddSound(0.8f, 3);
            melody6.AddSound(0.8f, 7);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 5);
            melody6.AddSound(0.8f, 6);
            melody6.AddSound(0.8f, 4);


            // Twenty-nine notes, 23.2 seconds.
            melody7.AddSound(0.8f, 4);
            melody7.AddSound(0.8f, 3);
            melody7.AddSound(0.8f, 3);
            melody7.AddSound(0.8f, 5);
            melody7.AddSound(0.8f, 6);
            melody7.AddSound(0.8f, 7);
            melody7.AddSound(0.8f, 1);
            melody7.AddSound(0.8f, 8);
            melody7.AddSound(0.8f, 3);
            melody7.AddSound(0.8f, 8);

            melody7.AddSound(0.8f, 1);
            melody7.AddSound(0.8f, 1);
            melody7.AddSound(0.8f, 1);
            melody7.AddSound(0.8f, 1);
            melody7.AddSound(0.8f, 7);
            melody7.AddSound(0.8f, 6);
            melody7.AddSound(0.8f, 5);
            melody7.AddSound(0.8f, 4);
            melody7.AddSound(0.8f, 6);
            melody7.AddSound(0.8f, 5);
            melody7.AddSound(0.8f, 5);
            melody7.AddSound(0.8f, 4);
            melody7.AddSound(0.8f, 3);
            melody7.AddSound(0.8f, 5);
            melody7.AddSound(0.8f, 4);
            melody7.AddSound(0.8f, 7);
            melody7.AddSound(0.8f, 3);
            melody7.AddSound(0.8f, 5);
            melody7.AddSound(0.8f, 5);


            // Twenty-eight notes, 22.4 seconds.
            melody8.AddSound(0.8f, 5);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 5);
            melody8.AddSound(0.8f, 7);

            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);

            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 1);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 6);
            melody8.AddSound(0.8f, 7);
            melody8.AddSound(0.8f, 7);

            // Set last, so the body is skipped on every later call, including calls from Awake
            // after a scene reload.
            wasInitialized = true;
        }
    }
}
