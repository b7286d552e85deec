/*
 * Daily achievement that pays one gem when a COINS_COLLECTED action is reported while it is still
 * locked, then unlocks it so repeats pay nothing.
 */
using System;
using UnityEngine;
using Soomla.Store;

public class InviteFBFriend : SingleDailyAchievement
{
    public InviteFBFriend(BasicAchievement a) : base(a) { reward = "1 gem"; }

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
                // A failed grant is only logged; CheckAchievement still unlocks afterwards.
                Debug.Log("Problem with gems update");
            }
        }
    }
    public override void CheckAchievement(DailyAchievementActionType actionType)
    {
        if (actionType == DailyAchievementActionType.COINS_COLLECTED)
        {
            GiveReward();
            achievement.Unlock();
        }
    }
}
