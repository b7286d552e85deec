/*
 * Counts stumbles: each STUMBLE action adds one to the achievement, and other actions are ignored.
 */
using UnityEngine;

public class StumbleXTimes : SingleAchievement
{
    public StumbleXTimes(BasicAchievement a)
        : base(a)
    {

    }


    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.STUMBLE)
        {
            achievement.Increment();
        }
    }
}
