/*
 * Daily achievement granting 2000 coins on its first SHARE_SCORE action; GiveReward pays only
 * while locked and CheckAchievement unlocks right after paying, so the grant happens once per
 * lock.
 */
using System;
using UnityEngine;
using Soomla.Store;

public class ShareScore : SingleDailyAchievement
{
    public ShareScore(BasicAchievement a)
        : base(a)
    {
        reward = "2000 coins";
    }

    public override void GiveReward()
    {
        if (achievement.IsLocked)
        {
            try
            {
                StoreInventory.GiveItem("currency_coin", 2000);
            }
            catch (Exception e)
            {
                Debug.Log("Problem with coins update");
            }
        }
    }

    public override void CheckAchievement(DailyAchievementActionType actionType)
    {

        if (actionType == DailyAchievementActionType.SHARE_SCORE)
        {
            // Paying must come before Unlock, or the IsLocked check would skip the coins.
            GiveReward();
            achievement.Unlock();
        }
    }
}
