/*
 * Counts completed daily challenges, one Increment per DAILY_CHALLENGE_COMPLETED action, and sets
 * ShowMission.needToRefresh on every call whatever the action.
 */
using UnityEngine;

public class CompleteXDailyChallenges : SingleAchievement
{
    public CompleteXDailyChallenges(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.DAILY_CHALLENGE_COMPLETED)
        {
            achievement.Increment();
        }
        ShowMission.needToRefresh = true;
    }
}
