/*
 * Adds one to its achievement for each action equal to the type given at construction; every other
 * action leaves it unchanged.
 */
using UnityEngine;

public class UseSomethingXTimes : SingleAchievement
{
    MissionActionType type;

    public UseSomethingXTimes(BasicAchievement a, MissionActionType type) :
        base(a)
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
