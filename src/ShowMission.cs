using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Draws the current level's three tasks with text, progress bars and ticks, and offers the reward
/// button.
/// </summary>
public class ShowMission : MonoBehaviour {

	/// <summary>
	/// Static so other scripts can ask for a redraw. Update handles it once and clears it.
	/// </summary>
	public static bool needToRefresh{get; set;}

	public GameObject getRewardParent;
	public GameObject noMoreMissionsParent;

	public Text[] achievements = new Text[3];
	public Text[] progresses = new Text[3];
	public Image[] progressBars = new Image[3];
	public GameObject[] darkBG = new GameObject[3];
	public GameObject[] ticks = new GameObject[3];
	public Text levelTXT;

	void Start () {
		needToRefresh = false;
		Refresh();
	}

	public void Refresh(){
		
		SetGUI();
		CheckIfMissionFinished();

	}
	/// <summary>
	/// Ticks are switched off and locks back on here because SetGUI only switches ticks on and locks off.
	/// </summary>
	public void GetRewarded(){
		AllMissions.currentMission.GetRewarded();
		getRewardParent.SetActive(false);
		DisableTicks();
		SetGUI();
	}
	private void SetGUI(){
	
		// With the -1 start value the first level reads "Level 0".
		levelTXT.text = "Level " + (AllMissions.Static.lastRewardedMission + 1);
		for(int i = 0; i < 3; i++){
			//set default values

			progresses[i].text = string.Empty;
			// Reset each pass, since the same widgets are reused when the level changes.
			progressBars[i].fillAmount = 0.0f;
			achievements[i].text = AllMissions.currentMission.GetNames()[i];

			Vector2 progress = AllMissions.currentMission.GetProgresses()[i];
			//if its incremental - show  x/y, otherwise do nothing
			if(progress.y != 0.0f){
				progresses[i].text = progress.x + "/" + progress.y;
				progressBars[i].fillAmount = progress.x / progress.y;
			}

			bool finished = AllMissions.currentMission.GetFinished()[i];
			if(finished){
				//show tick, show progress in full, hide lock
				ticks[i].SetActive(true);
				darkBG[i].SetActive(false);
				// A finished task shows a full bar whatever its counted progress.
				progressBars[i].fillAmount = 1;
			}
		}
	}

	private void CheckIfMissionFinished(){
		if(!AllMissions.NoMoreMissions){
			if(AllMissions.currentMission.IsFinished()){
				//mission is finished => display getRewarded button with animation
				getRewardParent.SetActive(true);
			}
		}else{
			noMoreMissionsParent.SetActive(true);
		}
	}

	void DisableTicks(){
		for(int i = 0; i < 3; i++){
			ticks[i].SetActive(false);
			darkBG[i].SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the reward button appears as soon as the last task completes during
		// play.
		CheckIfMissionFinished();

		if(needToRefresh){
			Refresh();
			needToRefresh = false;
		}
	}
}
