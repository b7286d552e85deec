/*
 * Counts flights: each FLY action adds one to the achievement, and other actions are ignored.
 */
using UnityEngine;

public class FlyXTimes : SingleAchievement
{
    public FlyXTimes(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.FLY)
        {
            achievement.Increment();
        }
    }
}
