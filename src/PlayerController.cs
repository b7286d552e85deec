using UnityEngine;

/// <summary>
/// The running player (tagged "Player"): forward run, fly mode and the in-game power-ups.
/// </summary>
public class PlayerController : MonoBehaviour {

	public static Vector3 thisPosition;
	public static bool isPlayerDead;
	// Cleared by GameController at each start; true once a coin is picked up in this run.
	public static bool coinCollected;
	// Set when the player (not a shuriken) broke a barrel or a pot.
	public static bool isBarrelBroken;
	public static bool isPotBroken;
	// Collisions a shield absorbs, from the chosen character.
	public static int StartingShieldCount = 1;
	// Slows the speed-up: 0.2 makes the player gain speed 20% more slowly.
	public static float increaseSpeedTimeBonus;

	public bool isFlyModeIndicator;

	public float startSpeed = 20f;
	public float maxSpeed = 40f;
	// Speed gained each second.
	public float acceleration = 0.2f;

	public float flyHeight = 21f;
	public float flyTime;

	public float multiplierTime = 10f;
	public float magnetTime = 10f;
	public float shieldTime = 10f;
	public float forceFieldTime = 10f;
	public int shieldCollisionCount;

	private float speed;
	private bool isRunning;
	private float groundHeight;

	private bool isMultiplierOn;
	private bool isMagnetOn;
	private bool isShieldOn;
	private bool isForceFieldOn;

	void Awake () {
		thisPosition = transform.position;
		groundHeight = transform.position.y;
		// As long as GameController lays fly-coin groups (one a second).
		flyTime = 18 + 10 * PlayerPrefs.GetInt ("Fly", 1);
	}

	// Update is called once per frame
	void Update () {
		if (isRunning && !isPlayerDead && !GameController.Static.isGamePaused && !Ace_IngameUiControl.isGameEnd) {
			speed += acceleration * (1f - increaseSpeedTimeBonus) * Time.deltaTime;
			if (speed > maxSpeed) {
				speed = maxSpeed;
			}
			transform.position += new Vector3 (0f, 0f, speed * Time.deltaTime);
		}
		thisPosition = transform.position;
	}

	public void SetPlayerRunningLate () {
		isPlayerDead = false;
		speed = startSpeed;
		isRunning = true;
	}

	public void startFlyMode () {
		isFlyModeIndicator = true;
		transform.position = new Vector3 (transform.position.x, flyHeight, transform.position.z);
		thisPosition = transform.position;
		// No obstacles while flying, only the fly coins.
		GameController.Static.stopObsticalIns = true;
		GameController.Static.GenerateCoins_FlyMode ();
		AllMissions.currentMission.CheckAchievements (MissionActionType.FLY, 0);
		Invoke ("StopFlyMode", flyTime * (1f + ProgressBar.carpetBonus));
	}

	// Ends fly mode early (the boss fight does); does nothing when not flying.
	public void JetPackPowerReset () {
		if (isFlyModeIndicator) {
			CancelInvoke ("StopFlyMode");
			StopFlyMode ();
		}
	}

	void StopFlyMode () {
		isFlyModeIndicator = false;
		transform.position = new Vector3 (transform.position.x, groundHeight, transform.position.z);
		thisPosition = transform.position;
		GameController.Static.stopObsticalIns = false;
		GameController.Static.ResetObstaclesAfterFly ();
	}

	// Moves to the middle lane.
	public void SetPlayerLane () {
		transform.position = new Vector3 (GameController.Static.lanePositions [1], transform.position.y, transform.position.z);
		thisPosition = transform.position;
	}

	public void EndGame () {
		isPlayerDead = true;
		GameController.Static.ONGameEnd ();
	}

	public void GetReward (int reward) {
		Soomla.Store.StoreInventory.GiveItem ("currency_coin", reward);
	}

	// Turns a power-up on for its time, longer by its bonus, unless it is on already or the
	// player is dead; stopMethod turns it off.
	bool Launch (ref bool isOn, string stopMethod, float time, float bonus) {
		if (isOn || isPlayerDead) {
			return false;
		}
		isOn = true;
		Invoke (stopMethod, time * (1f + bonus));
		return true;
	}

	public bool LaunchMultiplier () {
		return Launch (ref isMultiplierOn, "StopMultiplier", multiplierTime, ProgressBar.multiplierBonus);
	}

	public bool LaunchMagnet () {
		return Launch (ref isMagnetOn, "StopMagnet", magnetTime, ProgressBar.magnetBonus);
	}

	public bool LaunchShield () {
		if (!Launch (ref isShieldOn, "StopShield", shieldTime, ProgressBar.shieldBonus)) {
			return false;
		}
		shieldCollisionCount = StartingShieldCount;
		DailyAchievements.Static.CheckAchievements (DailyAchievementActionType.USE_SHIELD);
		return true;
	}

	public bool LaunchForceField () {
		if (!Launch (ref isForceFieldOn, "StopForceField", forceFieldTime, ProgressBar.forceFieldBonus)) {
			return false;
		}
		DailyAchievements.Static.CheckAchievements (DailyAchievementActionType.USE_FORCE_FIELD);
		return true;
	}

	void StopMultiplier () {
		isMultiplierOn = false;
	}

	void StopMagnet () {
		isMagnetOn = false;
	}

	void StopShield () {
		isShieldOn = false;
		shieldCollisionCount = 0;
	}

	void StopForceField () {
		isForceFieldOn = false;
	}
}
