using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-game UI: score, pause and the end panel with its way back to the menu. Its Start starts
/// the run.
/// </summary>
public class Ace_IngameUiControl : MonoBehaviour {

	public static Ace_IngameUiControl Static;
	public static bool isGameEnd;

	// Raised by one for each finished mission level; the starting multiplier adds 7.
	public int multiplierValue;

	public Text scoreText;
	public GameObject pausePanel;
	public GameObject endPanel;
	public Text endScoreText;

	// Distance run since the start, less the boss's damage.
	private float distanceCount;
	private float lastPlayerPosition;

	void Awake () {
		Static = this;
		multiplierValue = PlayerPrefs.GetInt ("MultiplierCount_Ingame", 1);
	}

	// Use this for initialization
	void Start () {
		distanceCount = 0;
		GameController.Static.ON_GAME_Start (true);
		lastPlayerPosition = PlayerController.thisPosition.z;
	}

	// Update is called once per frame
	void Update () {
		if (!GameController.Static.isGamePaused && !isGameEnd) {
			// Twice as fast while the multiplier power-up is on.
			distanceCount += (PlayerController.thisPosition.z - lastPlayerPosition) * (GameController.Static.playerController.isMultiplierOn ? 2 : 1);
			scoreText.text = GetScore () + "";
		}
		lastPlayerPosition = PlayerController.thisPosition.z;
	}

	int GetScore () {
		return (int)distanceCount * multiplierValue;
	}

	// The boss's damage lowers the distance counted, and so the score.
	public void subtractDistanceCount (int distance) {
		distanceCount -= distance;
	}

	public void OnButtonClick (string buttonName) {
		switch (buttonName) {
		case "Pause":
			GameController.Static.isGamePaused = true;
			pausePanel.SetActive (true);
			break;
		case "Resume":
			GameController.Static.isGamePaused = false;
			pausePanel.SetActive (false);
			break;
		case "Menu":
			Application.LoadLevelAsync (1);
			break;
		}
	}

	public void GameEnd () {
		isGameEnd = true;
		int score = GetScore ();
		endPanel.SetActive (true);
		endScoreText.text = score + "";

		AllMissions.currentMission.CheckAchievements (MissionActionType.RUN_ENDED, score);
		if (!PlayerController.coinCollected) {
			AllMissions.currentMission.CheckAchievements (MissionActionType.SCORE_WITHOUT_COINS, score);
		}

		if (score > PlayerPrefs.GetInt ("Highscore", 0)) {
			PlayerPrefs.SetInt ("Highscore", score);
			PlayerPrefs.Save ();
			DailyAchievements.Static.CheckAchievements (DailyAchievementActionType.BEAT_HIGHSCORE);
		}
	}
}
