/*
 * Once per Start, compares now with the last saved play time and, on a new day, grants one
 * multiplier and one head start to players who own the matching daily items, then refreshes the
 * two starting-bonus displays. The current time is always saved afterwards, so the next launch
 * measures from this one. On a first launch there is no saved time and nothing is granted.
 */
using UnityEngine;
using System;

public class CheckDailyBonuses : MonoBehaviour
{
    DateTime currentDate;
    DateTime previousDate;
    public StartingMultiplier multiplierStart;
    public StartingHeadStart headStart;

    void Start()
    {
        if (!String.IsNullOrEmpty(PlayerPrefs.GetString("lastDatePlayed", String.Empty)))
        {
            currentDate = System.DateTime.Now;
            previousDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("lastDatePlayed")));
            TimeSpan difference = currentDate.Subtract(previousDate);
            // The day-of-month check catches midnight crossings under 24 hours, e.g. 23:00 to
            // 01:00 gives Days 0 but different days; Days > 0 covers longer gaps.
            bool isNextDay = currentDate.Day != (previousDate.Day);
            Debug.Log(currentDate.Day);
            Debug.Log(previousDate.Day);

            if (difference.Days > 0 || isNextDay)
            {
                if (Soomla.Store.StoreInventory.GetItemBalance("multiplier_daily_item") > 0)
                {
                    Soomla.Store.StoreInventory.GiveItem("multiplier", 1);
                }

                if (Soomla.Store.StoreInventory.GetItemBalance("headstart_daily_item") > 0)
                {
                    Soomla.Store.StoreInventory.GiveItem("head_start", 1);
                }
                multiplierStart.Refresh();
                headStart.Refresh();


            }

            Debug.Log(difference.Days);
            Debug.Log(isNextDay);
        }
        PlayerPrefs.SetString("lastDatePlayed", System.DateTime.Now.ToBinary().ToString());
        PlayerPrefs.Save();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
