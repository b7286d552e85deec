/*
 * Unlocks its achievement outright when a RUN_ENDED action carries a score of at least the target;
 * with points at 5000, a run ending at 5000 unlocks it and one ending at 4999 does not.
 */
using UnityEngine;

public class ScoreXPoints : SingleAchievement
{
    int points;

    public ScoreXPoints(BasicAchievement a, int points) : base(a)
    {
        this.points = points;

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.RUN_ENDED)
        {
            if (additionalData >= points)
            {
                achievement.Unlock();
            }
        }
    }
}
