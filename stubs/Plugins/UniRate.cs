// Stand-in for the rating plugin (UniRate): no store page opens here; it prints that one would.
using System;
using UnityEngine;

public class UniRate : MonoBehaviour
{
    public void rateAtGameEnd()
    {
        Console.WriteLine("[rating] the store page to rate the game would open now");
    }
}
