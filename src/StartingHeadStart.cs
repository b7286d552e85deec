/*
 * Start-of-run bonus that consumes one head start to switch the player into fly mode and report it
 * to missions.
 */
using UnityEngine;

public class StartingHeadStart : StartingObject
{
    public PlayerController playerController;

    void Awake()
    {
        Name = "HeadStart";
        // Must equal the store item ID so balance lookups find it.
        ItemId = "head_start";
    }

    public override void giveBonus()
    {
        playerController.startFlyMode();
        Debug.Log("schiiiitittititit");
        AllMissions.currentMission.CheckAchievements(MissionActionType.HEAD_START_USED, 0, null);
    }
}
