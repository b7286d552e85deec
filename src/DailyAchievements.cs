/*
 * Tracks five daily achievements, shows one list row for each, and locks them again when the local
 * calendar date changes. Awake sets the shared Static instance; Start fills the achievement array
 * from AchievementManager entries and then builds the rows in that same order. RefreshList runs
 * the date check first and then rewrites every row from the achievement at the matching index.
 * CheckAchievements passes each game action to all five achievements.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DailyAchievements : MonoBehaviour 
{
	public GameObject achievementsMenuParent;
	public GameObject mainMenuParent;
	public GameObject totalCoinsParent;

	public ListItemAchievements itemAchievementsPref;
	public GameObject listAchievementsContainer;
	public static DailyAchievements Static;

	private DateTime dailyAchievementsDate;
	private long longDailyAchievementsDate;

	private List<ListItemAchievements> listAchievements = new List<ListItemAchievements>();
	/// <summary>
	/// Start fills all five slots, so any method that loops over this array before Start runs would
	/// call into null elements.
	/// </summary>
	private SingleDailyAchievement[] allDailyAchievements= new SingleDailyAchievement[5];


	/// <summary>
	/// No stored date (first run) means nothing is locked. The stored date is overwritten with now
	/// on every call, so only the first call on a new day locks. Example: stored 31 Jan, now 1 Feb,
	/// the day differs, so all achievements lock.
	/// </summary>
	void LockAchievements()
	{
		bool isDifferentDay = false;

		var currentTime = DateTime.Now;

		if(!String.IsNullOrEmpty(PlayerPrefs.GetString("DailyAchievementsDate",String.Empty)))
		{
			// The value was written as ToBinary text by this method, and FromBinary turns it back
			// into a DateTime.
			longDailyAchievementsDate = Convert.ToInt64(PlayerPrefs.GetString("DailyAchievementsDate"));
			dailyAchievementsDate = DateTime.FromBinary(longDailyAchievementsDate);

			Debug.Log (dailyAchievementsDate.Day);
			Debug.Log (dailyAchievementsDate.Month);
			Debug.Log (dailyAchievementsDate.Year);

			Debug.Log (currentTime.Day);
			Debug.Log (currentTime.Month);
			Debug.Log (currentTime.Year);

			if (dailyAchievementsDate.Day != currentTime.Day ||
			    dailyAchievementsDate.Month != currentTime.Month		||
			    dailyAchievementsDate.Year != currentTime.Year) 
			{
				isDifferentDay = true;		
			}
		}
	
		PlayerPrefs.SetString ("DailyAchievementsDate", DateTime.Now.ToBinary().ToString());
		Debug.Log ("adahsdsgdhjdgajkdadad"+isDifferentDay);
		if (isDifferentDay) 
		{
			foreach (var achievement in allDailyAchievements) 
			{
				achievement.LockAchievement ();
			}
		}
	}

	void Awake () 
	{
		Static = this;
	}

	void Start () 
	{
		allDailyAchievements [0] = new InviteFBFriend(AchievementManager.GetAchievement("daily_invite_fb_friend"));
		allDailyAchievements [1] = new ShareScore(AchievementManager.GetAchievement("daily_share_score"));
		allDailyAchievements [2] = new UseShield(AchievementManager.GetAchievement("daily_use_shield"));
		allDailyAchievements [3] = new UseForceField (AchievementManager.GetAchievement("daily_use_force_field"));
		allDailyAchievements [4] = new BeatHighscore(AchievementManager.GetAchievement("daily_beat_highscore"));
		LoadList();
	}

	public void CheckAchievements(DailyAchievementActionType actionType) 
	{
		foreach (var achievement in allDailyAchievements) {
			achievement.CheckAchievement (actionType);
		}
	}

	public void OnButtonClick(string buttonName)
	{
		switch(buttonName)
		{
		case "Back":
			achievementsMenuParent.SetActive (false);
			mainMenuParent.SetActive (true);
			totalCoinsParent.SetActive (true);
			SoundController.Static.playSoundFromName("Click");
			MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.mainMenu;
			break;
		}
	}

	void CreateListItemAchievements(string name , string reward , bool isCompleted)
	{
		ListItemAchievements item = Instantiate(itemAchievementsPref);
		item.AssignValues(name,reward,isCompleted);
		// Passing false keeps the prefab's local layout values under the container.
		item.transform.SetParent(listAchievementsContainer.transform,false);
		listAchievements.Add(item);
	}


	public void LoadList()
	{
		foreach(var achievement in allDailyAchievements)
		{
			CreateListItemAchievements(achievement.GetName(),achievement.reward,achievement.IsFinished());
		}
	}

	public void RefreshList()
	{
		Debug.Log ("NO REFRESHAM");
		LockAchievements ();
		// Row i matches achievement i only because LoadList adds the rows in array order.
		for(int i = 0 ; i < listAchievements.Count ; i++)
		{
			listAchievements[i].AssignValues(allDailyAchievements[i].GetName(),allDailyAchievements[i].reward,allDailyAchievements[i].IsFinished());
		}
	}
}
