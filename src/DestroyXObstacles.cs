/*
 * Counts destroyed obstacles: each OBSTACLE_DESTROYED action adds one to the achievement, and
 * other actions are ignored.
 */
using UnityEngine;

public class DestroyXObstacles : SingleAchievement
{
    public DestroyXObstacles(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.OBSTACLE_DESTROYED)
        {
            achievement.Increment();
        }
    }
}
