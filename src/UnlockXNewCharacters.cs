/*
 * Counts newly unlocked characters, one Increment per NEW_CHARACTER_UNLOCKED action, and sets
 * ShowMission.needToRefresh on every call whatever the action.
 */
using UnityEngine;

public class UnlockXNewCharacters : SingleAchievement
{
    public UnlockXNewCharacters(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.NEW_CHARACTER_UNLOCKED)
        {
            achievement.Increment();
        }
        ShowMission.needToRefresh = true;
    }
}
