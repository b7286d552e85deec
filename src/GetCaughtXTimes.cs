/*
 * Counts times caught: each GET_COUGHT action adds one to the achievement, and other actions are
 * ignored.
 */
using UnityEngine;

public class GetCaughtXTimes : SingleAchievement
{
    public GetCaughtXTimes(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.GET_COUGHT)
        {
            achievement.Increment();
        }
    }
}
