/*
 * Daily achievement granting 100 coins when a USE_FORCE_FIELD action arrives, paying before
 * unlocking so the IsLocked guard lets one grant through per lock.
 */
using System;
using UnityEngine;
using Soomla.Store;

public class UseForceField : SingleDailyAchievement
{
    public UseForceField(BasicAchievement a) : base(a) { reward = "100 coins"; }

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
                // If GiveItem throws, the message is logged and the achievement is unlocked
                // anyway, so the coins are not retried.
                Debug.Log("Problem with coins update");
            }
        }
    }
    public override void CheckAchievement(DailyAchievementActionType actionType)
    {
        if (actionType == DailyAchievementActionType.USE_FORCE_FIELD)
        {
            GiveReward();
            achievement.Unlock();
        }
    }
}
