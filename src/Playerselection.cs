using UnityEngine;

/// <summary>
/// The character selection screen: one character shown at a time, taken into the game by Select.
/// </summary>
public class Playerselection : MonoBehaviour {

	public CharacterScript[] characters;

	/// <summary>
	/// Index into characters, also the index of the "isPlayer{index}Purchased" pref.
	/// </summary>
	private int shownCharacter;

	void Start () {
		for (int i = 0; i < characters.Length; i++)
			characters[i].gameObject.SetActive(i == shownCharacter);
	}

	public void OnButtonClick(string command){
		switch (command) {

		case "Next":
			ShowCharacter((shownCharacter + 1) % characters.Length);
			break;

		case "Previous":
			ShowCharacter((shownCharacter + characters.Length - 1) % characters.Length);
			break;

		case "Select":
			CharacterScript character = characters[shownCharacter];
			// Free characters cost nothing; the others must have been unlocked first.
			if ((character.PriceInCoins == 0 && character.PriceInGems == 0) ||
			    PlayerPrefs.GetInt("isPlayer" + shownCharacter + "Purchased", 0) == 1) {
				character.GiveBonuses();
				HiddenAchievements.Static.SetPlayerName(character.Name);
				Application.LoadLevelAsync("loading");
			}
			break;
		}
	}

	/// <summary>
	/// Shows the bonus text of the shown character.
	/// </summary>
	public void SetBonusesText(){
		characters[shownCharacter].SetBonusesText();
	}

	void ShowCharacter(int index){
		characters[shownCharacter].gameObject.SetActive(false);
		shownCharacter = index;
		characters[shownCharacter].gameObject.SetActive(true);
		SetBonusesText();
	}
}
