/*
 * Daily achievement that pays one gem the first time a BEAT_HIGHSCORE action is reported; later
 * reports find it unlocked and pay nothing.
 */
using System;
using UnityEngine;
using Soomla.Store;

public class BeatHighscore : SingleDailyAchievement
{
    public BeatHighscore(BasicAchievement a) : base(a) { reward = "1 gem"; }

    public override void GiveReward()
    {
        if (achievement.IsLocked)
        {
            try
            {
                StoreInventory.GiveItem("currency_gem", 1);
            }
            catch (Exception e)
            {
                Debug.Log("Problem with gems update");
            }
        }
    }
    public override void CheckAchievement(DailyAchievementActionType actionType)
    {
        if (actionType == DailyAchievementActionType.BEAT_HIGHSCORE)
        {
            // Reward comes before Unlock because GiveReward only pays while the achievement is
            // still locked.
            GiveReward();
            achievement.Unlock();
        }
    }
}
