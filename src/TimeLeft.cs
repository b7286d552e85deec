/*
 * Every frame shows the hours, minutes and seconds left until the next local midnight.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class TimeLeft : MonoBehaviour {
    public Text hoursText;
    public Text minutesText;
    public Text secondsText;

	// Update is called once per frame
	void Update () {
        DateTime now = System.DateTime.Now;
        DateTime nextTurn = now.AddDays(1);
        // Midnight is built from tomorrow's date, so at 22:15:30 the display reads 1, 44 and 30,
        // without zero padding.
        DateTime midnight = new DateTime(nextTurn.Year, nextTurn.Month, nextTurn.Day, 0, 0, 0);
        TimeSpan timeToMidnight = midnight - now;

        hoursText.text = "" + timeToMidnight.Hours;
        minutesText.text = "" + timeToMidnight.Minutes;
        secondsText.text = "" + timeToMidnight.Seconds;
	}
}
