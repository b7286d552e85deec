/*
 * Adds one to its achievement for each action equal to the type given at construction, and sets
 * ShowMission.needToRefresh on every call whatever the action.
 */
using UnityEngine;

public class BuyXPowerUps : SingleAchievement
{

    MissionActionType type;
    public BuyXPowerUps(BasicAchievement a, MissionActionType type)
        : base(a)
    {
        this.type = type;
    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == type)
        {
            achievement.Increment();
        }
        ShowMission.needToRefresh = true;
    }
}
