/*
 * Counts jumps: each JUMP action adds one to the achievement, and other actions are ignored.
 */
using UnityEngine;

public class JumpXTimes : SingleAchievement
{
    public JumpXTimes(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.JUMP)
        {
            achievement.Increment();
        }
    }


}
