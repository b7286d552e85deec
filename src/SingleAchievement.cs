/*
 * Wraps one BasicAchievement as a mission task whose finished state is the achievement's unlocked
 * state. Subclasses override the empty CheckAchievement to advance it. GetProgress returns (0,0)
 * for non-incremental achievements, so ShowMission shows no count for them.
 */
using UnityEngine;

public class SingleAchievement {

	protected BasicAchievement achievement;

	public SingleAchievement(BasicAchievement a){
		Debug.Log ("jestem w konstukrzore pojedynczego acheivementu");
		achievement = a;
	}
	public virtual void CheckAchievement (MissionActionType actionType, int additionalData = 0 , string additionalString = null){

	}

	public void Finish(){
		achievement.Unlock();
	}
	public bool IsFinished(){
		return (!achievement.IsLocked);

	}

	public string GetName(){
		return achievement.Name;
	}

	public Vector2 GetProgress(){
		if(achievement.IsIncremental)
			return achievement.Progress;
		else return new Vector2(0, 0);
	}

	public bool GetFinished(){
		if(achievement.IsLocked) return false;
		else return true;
	}

	public void Reset(){
		achievement.Lock();
	}
	
}
