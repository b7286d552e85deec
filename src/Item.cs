/*
 * Holds a collectible's name and id and maps that id to a mission action reported to the current
 * mission. TriggerMissionAchievementEvent is protected, so only this class and its subclasses can
 * report a pickup.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    #region Unity Exposed

    // Item Information
    public string Name;
    /// <summary>
    /// Compared exactly, including case, against the ids in TriggerMissionAchievementEvent; an id
    /// that is not listed there reports nothing.
    /// </summary>
    public string ItemId;
    #endregion

    #region Unity Hooks

    #endregion

    #region Public Methods

    public void onPlayerCollision()
    {


    }

    #endregion

    #region Private and Protected Methods

    protected void TriggerMissionAchievementEvent()
    {
        // Each known id sends one action with no extra data to
        // AllMissions.currentMission.CheckAchievements; for example an ItemId of "pizza" sends
        // PIZZA_COLLECTED. A null ItemId matches no case and is ignored, while a known id needs
        // currentMission to be set.
        switch (ItemId)
        {
            case "head_start":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.HEAD_START_COLLECTED);
                }
                break;
            case "multiplier":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.MULTIPLIER_COLLECTED);
                }
                break;
            case "coffe":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.COFFEE_COLLECTED);
                }
                break;
            case "chocolate_donut":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.DONUT_COLLECTED);
                }
                break;
            case "double_burger":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.BURGER_COLLECTED);
                }
                break;
            case "huge_swig":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.HUGE_SWIG_COLLECTED);
                }
                break;
            case "pizza":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.PIZZA_COLLECTED);
                }
                break;
            case "ribs":
                {
                    AllMissions.currentMission.CheckAchievements(MissionActionType.RIB_COLLECTED);
                }
                break;
        }
    }
    #endregion
}
