/*
 * Base for the daily achievements: wraps a BasicAchievement, lets each subclass react to one
 * action type in CheckAchievement and pay in GiveReward, and exposes lock state and name for
 * display.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class SingleDailyAchievement {
	protected BasicAchievement achievement;
    public string reward {get;set;}

	public SingleDailyAchievement(BasicAchievement a){
		Debug.Log ("jestem w konstukrzore pojedynczego dziennego acheivementu");
        achievement = a;
    }

	public virtual void CheckAchievement(DailyAchievementActionType  actionType){}
    public virtual void GiveReward() { }

	public void LockAchievement(){
        // Locking again re-arms the achievement, so the next matching action pays once more.
        achievement.Lock();
    }

    public bool IsFinished()
    {
        return !achievement.IsLocked;
    }

	public string GetName(){
		return achievement.Name;
    }
}
