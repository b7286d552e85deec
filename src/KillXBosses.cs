/*
 * Counts bosses killed: each BOSS_KILLED action adds one to the achievement; other actions leave
 * it unchanged.
 */
using UnityEngine;

public class KillXBosses : SingleAchievement
{
    public KillXBosses(BasicAchievement a)
        : base(a)
    {

    }


    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.BOSS_KILLED)
        {
            achievement.Increment();
        }
    }
}
