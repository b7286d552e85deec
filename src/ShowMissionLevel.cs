using UnityEngine;
using UnityEngine.UI;

public class ShowMissionLevel : MonoBehaviour {

	public Text levelText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Max keeps the -1 "nothing rewarded" value from showing below 0.
		int missionNumber = Mathf.Max (0,AllMissions.Static.lastRewardedMission + 1);  
		levelText.text = "Lvl " + missionNumber;
	}
}
