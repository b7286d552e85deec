/*
 * Counts roll-downs: each ROLL_DOWN action adds one to the achievement, and other actions are
 * ignored.
 */
using UnityEngine;

public class RollDownXTimes : SingleAchievement
{
    public RollDownXTimes(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.ROLL_DOWN)
        {
            achievement.Increment();
        }
    }
}
