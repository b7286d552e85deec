/*
 * Adds a COIN_COLLECTED action's coin count to the achievement by calling Increment once per coin;
 * a count of zero or less adds nothing.
 */
using UnityEngine;

public class CollectXCoins : SingleAchievement
{
    public CollectXCoins(BasicAchievement a)
        : base(a)
    {

    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.COIN_COLLECTED)
        {
            for (int i = 0; i < additionalData; i++)
                achievement.Increment();
        }
    }
}
