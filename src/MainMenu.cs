using UnityEngine;

/// <summary>
/// Buttons of the main menu: Play opens the player selection, Achievements the daily achievements.
/// </summary>
public class MainMenu : MonoBehaviour {

	public GameObject mainMenuParent;
	public GameObject playerSelectionParent;
	public GameObject achievementsMenuParent;
	public GameObject totalCoinsParent;
	public Playerselection playerSelection;

	public void OnButtunClick(string command){
		switch (command) {

		case "Play":
			mainMenuParent.SetActive(false);
			playerSelectionParent.SetActive(true);
			MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.playerSelectionMenu;
			playerSelection.SetBonusesText();
			SoundController.Static.playSoundFromName("Click");
			break;

		case "Achievements":
			mainMenuParent.SetActive(false);
			totalCoinsParent.SetActive(false);
			achievementsMenuParent.SetActive(true);
			// Locks the dailies again on a new day and redraws the list; its Back is in
			// DailyAchievements.
			DailyAchievements.Static.RefreshList();
			SoundController.Static.playSoundFromName("Click");
			break;
		}
	}
}
