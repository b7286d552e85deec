using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the missions popup and marks the level text red once all three tasks of the current level
/// are done.
/// </summary>
public class MissionCompleted : MonoBehaviour {

	/// <summary>
	/// Remembers last frame's state, so colour and popup change only on a transition, not every
	/// frame.
	/// </summary>
	private bool isPulsing;
	public GameObject missionsPopUp;
	public Animator missionAnim;
	public Text levelText;
	// Use this for initialization
	void Start () {
		isPulsing = false;
	}
	
	// Update is called once per frame
	void Update () {

		if(AllMissions.currentMission.IsFinished()){
			MissionFinished();
			isPulsing = true;
		}else{                      
			MissionNotFinished();
			isPulsing = false;
		}

	}

	private void MissionFinished(){
		//if not pulsing - set red colour and show the popup
		if(!isPulsing){
			levelText.color = new Color(1f,0f,0f);
			missionsPopUp.SetActive(true);
		}
	}

	private void MissionNotFinished(){
		//if pulsing - set default colour back
		if(isPulsing){
			levelText.color = new Color(0.14f,0.14f,0.14f);
		}		
	}

}
