/*
 * Shows a reward popup for five hidden achievements and pays out when it is accepted. Awake
 * publishes the instance in Static and notes the start time; Start fills parallel five-slot arrays
 * of popup texts and achievements fetched from AchievementManager. Each frame Update tests play
 * time and the last two character choices, fills and shows the popup for the first still-locked
 * match, and remembers its type and slot; GiveReward later pays by that type and unlocks that
 * slot. SetPlayerName keeps the static pair of character names that the switch tests read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HiddenAchievements : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites it, so it refers to the latest instance to wake.
    /// </summary>
    public static HiddenAchievements Static;
    private struct HiddenAchievementMessage
    {
        public HiddenAchievementMessage(string title, string description, string reward)
            : this()
        {
            this.title = title;
            this.description = description;
            this.reward = reward;
        }

        public string title
        {
            get;
            set;
        }
        public string description
        {
            get;
            set;
        }
        public string reward
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Order matches the array slots: PLAYING_5_HOURS is 0 through CHICKY_EGGISH at 4.
    /// </summary>
    private enum HiddenAchievementsTypes { PLAYING_5_HOURS, PLAYING_12_HOURS, SLOOPY_KITTY, EGGISH_CHICKY, CHICKY_EGGISH }

    /// <summary>
    /// The slot GiveReward unlocks; Update sets it alongside achievementType.
    /// </summary>
    private int achievementIndex;

    public GameObject popUp;

    public Text msgTitle;
    public Text msgDescription;
    public Text msgReward;

    /// <summary>
    /// Play time is measured from this local-clock reading, so it restarts whenever the component
    /// wakes.
    /// </summary>
    private DateTime startPlaying;

    private HiddenAchievementsTypes achievementType;

    /// <summary>
    /// Unity runs Start before the first Update, so both arrays are filled before Update indexes
    /// them.
    /// </summary>
    private HiddenAchievementMessage[] messages = new HiddenAchievementMessage[5];
    private BasicAchievement[] hiddenAchievements = new BasicAchievement[5];

    void Awake()
    {
        Static = this;
        startPlaying = DateTime.Now;
    }

    void Start()
    {
        messages[0] = new HiddenAchievementMessage("Can't believe you did it", "playing for 5 hours without a break", "reward: 1000 coins");
        messages[1] = new HiddenAchievementMessage("You rock!", "playing for 12 hours without a break", "reward: 10 gems");
        messages[2] = new HiddenAchievementMessage("Like a cat and dog!", "You chose Sloopy and Kitty", "reward: 300 coins");
        messages[3] = new HiddenAchievementMessage("Egg or chicken?", "Egg was first (Eggish and Chicky)", "reward: 300 coins");
        messages[4] = new HiddenAchievementMessage("Egg or chicken?", "Chicken was first (Chicky and Eggish)", "reward: 300 coins");

        // Update reads IsLocked on each of these every frame, so each key must resolve to an
        // achievement.
        hiddenAchievements[0] = AchievementManager.GetAchievement("hidden_5_hours");
        hiddenAchievements[1] = AchievementManager.GetAchievement("hidden_12_hours");
        hiddenAchievements[2] = AchievementManager.GetAchievement("hidden_sloopy_kitty");
        hiddenAchievements[3] = AchievementManager.GetAchievement("hidden_eggish_chicky");
        hiddenAchievements[4] = AchievementManager.GetAchievement("hidden_chicky_eggish");
    }

    // Update is called once per frame
    void Update()
    {
        // TotalHours, as the hours component alone runs from 0 to 23.
        TimeSpan playingTime = DateTime.Now.Subtract(startPlaying);

        // Only the first matching branch runs per frame; at 12 hours with the 5-hour entry still
        // locked the first branch wins, so the 12-hour popup waits until that one is unlocked. A
        // matching locked entry is refilled and shown again every frame. The character branches
        // compare the previous and current selections; both start empty and the first selection
        // makes them equal, so these branches need at least two selections.
        if(playingTime.TotalHours >= 5 && hiddenAchievements[0].IsLocked)
        {
            achievementType = HiddenAchievementsTypes.PLAYING_5_HOURS;
            AssignMessageToPopUp(messages[0]);
            popUp.SetActive(true);   
            achievementIndex = 0;          
        }
        else if (playingTime.TotalHours >= 12 && hiddenAchievements[1].IsLocked)
        {
            achievementType = HiddenAchievementsTypes.PLAYING_12_HOURS;
            AssignMessageToPopUp(messages[1]);
            popUp.SetActive(true);
            achievementIndex = 1;
        }
        else if(lastSelectedPlayer.Equals("Sloopy") && actualSelectedPlayer.Equals("Kitty") && hiddenAchievements[2].IsLocked)
        {
            Debug.Log("KURadasdaa");
            achievementType = HiddenAchievementsTypes.SLOOPY_KITTY;
            AssignMessageToPopUp(messages[2]);
            popUp.SetActive(true);
            achievementIndex = 2;
        }
        else if (lastSelectedPlayer.Equals("Eggish") && actualSelectedPlayer.Equals("Chicky") && hiddenAchievements[3].IsLocked)
        {
            achievementType = HiddenAchievementsTypes.SLOOPY_KITTY;
            AssignMessageToPopUp(messages[3]);
            popUp.SetActive(true);
            achievementIndex = 3;
        }
        else if (lastSelectedPlayer.Equals("Chicky") && actualSelectedPlayer.Equals("Eggish") && hiddenAchievements[4].IsLocked)
        {
            achievementType = HiddenAchievementsTypes.CHICKY_EGGISH;
            AssignMessageToPopUp(messages[4]);
            popUp.SetActive(true);
            achievementIndex = 4;
        }
    }

    /// <summary>
    /// Copies the three strings only; showing the popup is left to the caller.
    /// </summary>
    private void AssignMessageToPopUp(HiddenAchievementMessage message)
    {
        msgTitle.text = message.title;
        msgDescription.text = message.description;
        msgReward.text = message.reward;
    }

    /// <summary>
    /// Before any branch in Update has run, both remembered fields hold their defaults,
    /// PLAYING_5_HOURS and 0, so a call at that point pays and unlocks the 5-hour entry.
    /// </summary>
    public void GiveReward()
    {
        popUp.SetActive(false);
                
        switch (achievementType)
        {
            case HiddenAchievementsTypes.PLAYING_5_HOURS:
                    // A failed grant is only logged, so the unlock below still runs.
                    try {
                        Soomla.Store.StoreInventory.GiveItem("currency_coin", 1000);
                    }  catch( Exception ) { 
                        Debug.Log( "Problem with coins update" );
                    }
                break;
            case HiddenAchievementsTypes.PLAYING_12_HOURS:
                    try {
                        Soomla.Store.StoreInventory.GiveItem("currency_gem", 10);
                    } catch (Exception) {
                        Debug.Log("Problem with gems update");
                    }
                break;
            case HiddenAchievementsTypes.SLOOPY_KITTY:
            case HiddenAchievementsTypes.EGGISH_CHICKY:
            case HiddenAchievementsTypes.CHICKY_EGGISH:
                    try {
                        Soomla.Store.StoreInventory.GiveItem("currency_coin", 300);
                    }  catch( Exception ) { 
                        Debug.Log( "Problem with coins update" );
                    }
                break;
        }

        // The slot comes from achievementIndex, which is set separately from achievementType.
        hiddenAchievements[achievementIndex].Unlock();
    }

    /// <summary>
    /// Static, so all instances share these two selections.
    /// </summary>
    private static string lastSelectedPlayer = string.Empty;
    private static string actualSelectedPlayer = string.Empty;

    /// <summary>
    /// The first call sets both names to the argument; later calls move the current name into last.
    /// Choosing Sloopy then Kitty leaves last as Sloopy and current as Kitty, which matches the
    /// SLOOPY_KITTY branch.
    /// </summary>
    public void SetPlayerName(string name)
    {
        if(string.IsNullOrEmpty(lastSelectedPlayer))
        {
            lastSelectedPlayer = name;
        }
        else
        {
            lastSelectedPlayer = actualSelectedPlayer;
        }

        actualSelectedPlayer = name;
        Debug.Log(lastSelectedPlayer);
        Debug.Log(actualSelectedPlayer);
    }
}
