/*
 * One note: the key number to light and how long, in seconds, it stays lit.
 */
using UnityEngine;

public class SingleSound{

    public SingleSound(float time, int key) {
        Time = time;
        Key = key;
    }

    public float Time { get; set; }

    public int Key { get; set; }
}
