/*
 * An ordered, named note list with a best score and an ID; notes are appended in play order.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundsSequence {
    private List<SingleSound> melody;

    public SoundsSequence() {
        melody = new List<SingleSound>();
    }

    public string Name { get; set; }

    public int Score { get; set; }

    public int ID { get; set; }

    public void AddSound(SingleSound sound) {
        melody.Add(sound);
    }

    public void AddSound(float time, int key) {
        melody.Add(new SingleSound(time, key));
    }

    /// <summary>
    /// ToArray returns a fresh copy, so a melody being played is not affected by later AddSound
    /// calls.
    /// </summary>
    public SingleSound[] GetMelody() {
        return melody.ToArray();
    }
}
