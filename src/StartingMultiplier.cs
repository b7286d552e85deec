/*
 * Start-of-run bonus that adds 7 to the in-game multiplier and reports its use to missions.
 */
using UnityEngine;

public class StartingMultiplier : StartingObject {
    void Awake()
    {
        Name = "Multiplier";
        ItemId = "multiplier";
    }

    public override void giveBonus()
    {
        Ace_IngameUiControl.Static.multiplierValue += 7;
        AllMissions.currentMission.CheckAchievements(MissionActionType.MULTIPLIER_USED, 0, null);
    }
}
