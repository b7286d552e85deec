/*
 * Counts shuriken throws: each SHURRIKEN_THROWN action adds one to the achievement, and other
 * actions are ignored.
 */
using UnityEngine;

public class ThrowXShurrikens : SingleAchievement
{
    public ThrowXShurrikens(BasicAchievement a)
        : base(a)
    {

    }


    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.SHURRIKEN_THROWN)
        {
            achievement.Increment();
        }
    }
}
