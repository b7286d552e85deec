/*
 * Schedules and runs boss fights. Update adds unpaused, non-tutorial time to interval; once that
 * reaches secondsBetweenBosses and the player is not flying, a boss becomes active, made harder
 * first except on the first game. When the obstacle generator reports the player near the boss,
 * StartBoss shows that boss and queues the instruction. BossScript then calls
 * StartAttackAndSpawningCircles, and SpawnCircles and AttackBoss track hits and misses through the
 * shared static properties. A kill or EndBattle leads to DeleteBoss, which reports missions,
 * resets state and moves to the next boss in the array.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossSystemManager : MonoBehaviour {

	public int missesInRowBoundary;
	public int missesAllBoundary;
	public int secondsToFirstBoss;
	public int secondsToNextBoss;
	public GameController gameController;
	public GameObject[] bosses;

	private BossScript currentBoss;
	private int bossCount;
	public string[] messages;
	public Animator instructionAnimator;
	public Text instructionText;
	private PlayerController playerScript;

	private bool firstBoss=true;
	public LoadingCircle loadingCircle;
	private int secondsBetweenBosses;

	public static bool isBossActive{ get; set; }
	public static bool isBossReady{ get; set; }

	public static string HitOrMiss{ get; set; }

	private float interval;

	private int timeMultiplier = 4;
	private int nmbOfHitsMultiplier = 4;

	private bool bossStarted;

	public static int missesInRow{ get; set; }

	public static int missesAll{ get; set; }

	public static int Damage{ get; set; }

	public static int Reward{ get; set;}
	public static int bossNumber{ get; set;}

	private bool firstGame=true;

	public SpawnCircles spawnCircles;
	public LifeBar lifeBar;
	private bool isKilled;

	public Animator powerUpsPanelAnimator;
	public PlayerController playerController;

	// Use this for initialization
	void Start () {
		bossNumber = 0;
		Reward = 200;
		Damage = 250;
		bossCount = 0;
		// Reset sets secondsBetweenBosses to secondsToNextBoss, so the wait before the first boss
		// has to be assigned after it.
		Reset ();
		secondsBetweenBosses = secondsToFirstBoss;
		playerScript = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerController> ();
		// Logs the accumulated interval every 5 seconds, starting 5 seconds in.
		InvokeRepeating ("showinterval", 5, 5);
	}

	void showinterval(){
		Debug.Log ("Interval:" + interval);
	}

	public void StartAttackAndSpawningCircles(){
		currentBoss = bosses [bossCount].GetComponent<BossScript> ();
		currentBoss.StartAttacking ();
		spawnCircles.PrepareCircles ();
		loadingCircle.Reset ();
	}

	public BossScript GetCurrentBoss(){
		return bosses [bossCount].GetComponent<BossScript> ();
	}

	private void StartBoss(){
		Invoke ("ShowInsctruction", 1.5f);
		bosses [bossCount].SetActive (true);
		bossStarted = true;
		
	}

	// Update is called once per frame
	void Update () {

		if (!gameController.isGamePaused && !Ace_IngameUiControl.isGameEnd && !Tutorials.isTutorial) {
			interval += Time.deltaTime;
		}
		if (isBossActive && ! bossStarted && ObstacleGenerator.Static.IsPlayerNearBoss()) {
			StartBoss ();
		}

		// The interval keeps growing during a fight until Reset zeroes it; isBossActive stops a
		// second boss from starting meanwhile.
		if (interval >= secondsBetweenBosses && !isBossActive && !playerController.isFlyModeIndicator) {
			if (!firstGame) {
				MakeTheBossHarder ();
			}
			isBossActive = true;
			ObstacleGenerator.Static.DrawFreeSpace ();
		}
		// Any fly mode still running once the boss is ready is cancelled on every frame, and its
		// coins are destroyed.
		if (isBossReady && playerController.isFlyModeIndicator) {
			playerScript.JetPackPowerReset ();
			GameController.Static.DestroyFlyCoins ();
		}

		
	}

	void MakeTheBossHarder(){
		bossNumber++;
		// Example: the first call uses multiplier 4, so the circle interval drops from 1 to 0.8 s
		// and required hits rise from 5 to 9. Later calls use multiplier 1, which gives steps of
		// 0.05 s down to a 0.6 s floor and one extra hit each.
		SpawnCircles.timeBetwwenCircles = Mathf.Max (0.6f, SpawnCircles.timeBetwwenCircles - 0.05f * timeMultiplier);
		LifeBar.numberOfHits = LifeBar.numberOfHits + nmbOfHitsMultiplier;
		Damage = Damage + 250;
		int difference = 200;
		// Starting from 200, Reward becomes 400, then 700, 900, 1100 and so on; only a reward of
		// exactly 400 takes a 300 step.
		if (Reward == 400) {
			difference = 300;
		} else if (Reward == 1000) {
			difference = 200;
		}
		Reward = Reward + difference;

		if (firstBoss) {
			timeMultiplier = 1;
			nmbOfHitsMultiplier = 1;
			firstBoss = false;
		}
	}

	void ShowInsctruction(){
		if (isBossActive) {
			instructionText.text = messages [bossCount];
			// Only the first boss shown gets the generic tap prompt; clearing firstGame also lets
			// MakeTheBossHarder run for later bosses.
			if (firstGame) {
				instructionText.text = "Tap the circles";
			}
			instructionAnimator.SetTrigger ("ShowInstruction");
			firstGame = false;
		}
	}

	public void Reset(){
		secondsBetweenBosses=secondsToNextBoss;
		interval = 0;
		isBossActive = false;
		isBossReady = false;
		missesInRow = 0;
		missesAll = 0;
		bossStarted = false;
		spawnCircles.Reset ();
		lifeBar.Reset ();

		// currentBoss stays null until the first StartAttackAndSpawningCircles, so the Reset
		// called from Start skips this.
		if (currentBoss) {
			currentBoss.Reset ();
		}

		bosses [bossCount].SetActive(false);
	}

	public void AttackBoss(){
		// wasClicked limits each circle to one hit, and DrawCircle clears it when the next circle
		// appears; isKilled blocks hits during the one-second delay before DeleteBoss. Setting
		// HitOrMiss to Hit overrides the Miss that DrawCircle sets by default.
		if (!SpawnCircles.wasClicked && !isKilled) {
			currentBoss.Hit ();
			SoundController.Static.playSoundFromName ("hit");

			missesInRow = 0;
			HitOrMiss = "Hit";
			lifeBar.GetHit ();
			if (lifeBar.IsDead ()) {
				currentBoss.Kill (true);
				Invoke ("DeleteBoss", 1f);
				isKilled=true;
			}

			SpawnCircles.wasClicked = true;
		}
	}

	public void EndBattle(){
		currentBoss.Kill (false);
		Invoke ("DeleteBoss", 1f);
		isKilled=true;
	}

	void DeleteBoss(){
		// Both a kill and EndBattle reach here through Invoke, so these mission checks run after
		// either outcome.
		AllMissions.currentMission.CheckAchievements (MissionActionType.COIN_COLLECTED, Reward, null);
		AllMissions.currentMission.CheckAchievements (MissionActionType.BOSS_KILLED, 0, null);

		powerUpsPanelAnimator.SetTrigger ("ShowInGamePowerUpsPanel");
		Reset ();
		bosses[bossCount].SetActive(false);
		// Bosses are used in array order and wrap around; with three bosses the sequence is 0, 1,
		// 2, 0.
		bossCount++;
		if (bossCount == bosses.Length) {
			bossCount = 0;
		}
		isKilled = false;
		gameController.ResetObstaclesAfterBoss ();
	}

	public void KillPlayer(){
		Debug.Log ("GameEnd");
		playerController.EndGame ();
		Invoke ("ShowEndMenu", 1f);
	}

	void ShowEndMenu(){
		Ace_IngameUiControl.Static.GameEnd ();
	}
}
