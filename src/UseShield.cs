/*
 * Daily achievement granting 100 coins when a USE_SHIELD action arrives while locked; the log line
 * runs for every action type passed in, matching or not.
 */
using System;
using UnityEngine;
using Soomla.Store;

public class UseShield : SingleDailyAchievement
{
    public UseShield(BasicAchievement a) : base(a) { reward = "100 coins"; }

    public override void GiveReward()
    {
        if (achievement.IsLocked)
        {
            try
            {
                StoreInventory.GiveItem("currency_coin", 100);
            }
            catch (Exception e)
            {
                Debug.Log("Problem with coins update");
            }
        }
    }
    public override void CheckAchievement(DailyAchievementActionType actionType)
    {
        Debug.Log("UZYWAM ARCZY");
        if (actionType == DailyAchievementActionType.USE_SHIELD)
        {
            // Order matters: unlocking first would make GiveReward see IsLocked as false and pay
            // nothing.
            GiveReward();
            achievement.Unlock();
        }
    }
}
