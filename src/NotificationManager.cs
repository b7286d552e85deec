/*
 * On the first launch only, schedules one local notification for each entry in days, each with a
 * random entry of messages, then a repeating one, and sets a PlayerPrefs flag so later launches
 * skip all scheduling.
 */
using UnityEngine;
using System;

public class NotificationManager  : MonoBehaviour {

    public string[] messages;
    public int[] days={ 1, 2, 3, 5, 8, 11, 16, 23, 30 };
    /// <summary>
    /// 86400 seconds per day, so the day-30 notification fires after 2,592,000 seconds; the loop
    /// index 0 to 8 is its ID.
    /// </summary>
    public int secondsPerDay=(24*60*60);

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("NotificationsAlreadyInitialized", 0) == 0)
        {
            for (int i = 0; i < days.Length; i++)
            {
                // Random.Range with ints excludes the upper bound, giving 0 to Length-1; an empty
                // messages array throws here.
                string message = messages[UnityEngine.Random.Range(0, messages.Length)];
                LocalNotification.SendNotification(i, secondsPerDay * days[i], "Ninja Runner", message, new Color32(0xff, 68, 68, 255), true, true, true, "");
                Debug.Log(i);
            }
            string lastMessage = messages[UnityEngine.Random.Range(0, messages.Length)];
            // ID 999 is kept apart from 0 to 8; starting a week after the day-30 one, it repeats every 7 days.
            LocalNotification.SendRepeatingNotification(999, 37 * secondsPerDay, 7 * secondsPerDay, "Ninja Runner", lastMessage, new Color32(0xff, 68, 68, 255), true, true, true, "");
            PlayerPrefs.SetInt("NotificationsAlreadyInitialized", 1);
        }
	}
}
