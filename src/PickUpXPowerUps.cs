/*
 * Counts power-up pickups of any kind: each of the six listed collected actions adds one to the
 * same achievement, so a LIGHTING_COLLECTED followed by a MAGNET_COLLECTED counts two, and other
 * actions are ignored.
 */
using UnityEngine;

public class PickUpXPowerUps : SingleAchievement
{
    public PickUpXPowerUps(BasicAchievement a) : base(a)
    {
    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        if (actionType == MissionActionType.LIGHTING_COLLECTED ||
                  actionType == MissionActionType.ARROW_COLLECTED ||
                  actionType == MissionActionType.MAGNET_COLLECTED ||
                  actionType == MissionActionType.BATTERY_COLLECTED ||
                  actionType == MissionActionType.SHIELD_COLLECTED ||
                  actionType == MissionActionType.FORCE_FIELD_COLLECTED)
        {
            achievement.Increment();
        }
    }
}
