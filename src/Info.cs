/*
 * Shows the info panel only on the first launch. The panel is destroyed if the stored launch
 * counter is above zero or Start already ran this session, and the counter goes up on every Start.
 * The Ok button starts play and selects a player one second later.
 */
using UnityEngine;

public class Info : MonoBehaviour {

	public GameObject info;
	public MainMenu mainMenu;
	public Playerselection playerSelection;
	private static bool firstLaunch=true;

	// Use this for initialization
	void Start () {
		int launchCount = PlayerPrefs.GetInt ("InfoLaunchCount", 0);
		if (!firstLaunch || launchCount > 0) {
			Destroy (info);
		}

		firstLaunch = false;

		PlayerPrefs.SetInt ("InfoLaunchCount", launchCount + 1);
	}

	public void OnButtonClick(string command){
		switch (command) {
		
		case "Link":
			Application.OpenURL ("https://social.example/game-page");
			break;
		
		case "Ok":
			mainMenu.OnButtunClick ("Play");
			Invoke ("StartGame", 1);
			Destroy (info);
			break;
		}
	}

	void StartGame(){
		playerSelection.OnButtonClick ("Select");
	}
}
