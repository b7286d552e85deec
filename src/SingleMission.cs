/*
 * Groups exactly three tasks into one mission and passes each game action to all three. It reports
 * their names, progress and finished flags as three-element arrays in constructor order, which
 * ShowMission reads. GetRewarded advances AllMissions and grants the level reward.
 */
using UnityEngine;

public class SingleMission {
	private GoogleAnalyticsV4 googleAnalytics;
	protected SingleAchievement[] achievementsArray = new SingleAchievement[3] ;

	public SingleMission(SingleAchievement achiev1, SingleAchievement achiev2, SingleAchievement achiev3){
		Debug.Log("jestem w konstukroze pojedynczej misji");
		achievementsArray[0] = achiev1;
		achievementsArray[1] = achiev2;
		achievementsArray[2] = achiev3;

	}

	public void CheckAchievements(MissionActionType actionType, int additionalData = 0, string additionalString = null){
		Debug.Log ("jestem w CheckAchievements");
		foreach (SingleAchievement task in achievementsArray) {
			task.CheckAchievement(actionType, additionalData);
		}
	}

	public string[] GetNames(){
		string[] names = new string[3];
		for(int i = 0; i < 3; i++){
			names[i] = achievementsArray[i].GetName();
		}
		return names;
	}

	public Vector2[] GetProgresses(){
		Vector2[] progresses = new Vector2[3];
		for(int i = 0; i < 3; i++){
			progresses[i] = achievementsArray[i].GetProgress();
		}
		return progresses;
	}

	public bool[] GetFinished(){
		bool[] isFinished = new bool[3];
		for(int i = 0; i < 3; i++){
			isFinished[i] = achievementsArray[i].GetFinished();
		}
		return isFinished;
	}

	public bool IsFinished(){
		for(int i = 0; i < 3; i++){
			if( ! achievementsArray[i].GetFinished()) return false;
		}
		return true;
	}

	/// <summary>
	/// The reward is computed after LoadNextMission, so it uses the new index. Claiming index 0
	/// raises lastRewardedMission from -1 to 0 and gives 1000 coins, and claiming index 5 gives
	/// 1500. Claiming the last entry sets NoMoreMissions, so no coins or multiplier are given then.
	/// The analytics event is logged in both cases.
	/// </summary>
	public void GetRewarded(){
		AllMissions.Static.LoadNextMission();
		if(AllMissions.NoMoreMissions == false){
			PlayerPrefs.SetInt("MultiplierCount_Ingame", PlayerPrefs.GetInt("MultiplierCount_Ingame", 1) + 1);
			Soomla.Store.StoreInventory.GiveItem("currency_coin", (1000 + 100* AllMissions.Static.lastRewardedMission));	
		}

		googleAnalytics = GameObject.FindGameObjectWithTag("Analytics").GetComponent<GoogleAnalyticsV4>();
		googleAnalytics.LogEvent("Missions", "Level up", "", AllMissions.Static.lastRewardedMission);
		googleAnalytics.DispatchHits();
	}
	/// <summary>
	/// task is 1-based, as passed from CompleteTask, so task 1 finishes achievementsArray[0].
	/// </summary>
	public void FinishTask(int task){
		achievementsArray[task - 1].Finish();
	}
}
