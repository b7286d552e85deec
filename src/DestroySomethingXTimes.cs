/*
 * Adds one to its achievement for each action equal to the type passed to the constructor; all
 * other actions leave it unchanged.
 */
using UnityEngine;

public class DestroySomethingXTimes : SingleAchievement
{
    MissionActionType type;

    public DestroySomethingXTimes(BasicAchievement a, MissionActionType type)
        : base(a)
    {
        this.type = type;
    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == type)
        {
            achievement.Increment();
        }
    }
}
