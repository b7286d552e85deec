/*
 * Counts item purchases: each ITEM_BOUGHT action adds one to the achievement, and every call sets
 * ShowMission.needToRefresh whatever the action.
 */
using UnityEngine;

public class BuyXItems : SingleAchievement
{
    public BuyXItems(BasicAchievement a)
        : base(a)
    {
    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.ITEM_BOUGHT)
        {
            achievement.Increment();
        }
        ShowMission.needToRefresh = true;
    }

}
