/*
 * Unlocks its achievement at once when a SCORE_WITHOUT_COINS action reports additionalData at or
 * above the target points set at construction; lower values and other actions change nothing.
 */
using UnityEngine;

public class ScoreXPointsWithoutCoins : SingleAchievement
{
    int points;

    public ScoreXPointsWithoutCoins(BasicAchievement a, int points)
        : base(a)
    {
        this.points = points;
    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.SCORE_WITHOUT_COINS)
        {
            if (additionalData >= points)
            {
                achievement.Unlock();
            }
        }
    }
}
