using UnityEngine;

/// <summary>
/// The running player (tagged "Player"): forward run, swipes, what it meets, fly mode and the
/// in-game power-ups.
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

	// A drag of Mouse0 at least this long is a swipe.
	public float minSwipeDistance = 50f;
	public float jumpHeight = 5f;
	public float jumpTime = 0.8f;
	// Coins closer than this along the run are picked up while the magnet is on.
	public float magnetDistance = 15f;
	public InGamePowerUpsManager powerUpsManager;
	public BossSystemManager bossSystemManager;

	private float speed;
	private bool isRunning;
	private float groundHeight;
	private int lane = 1;
	private bool isJumping;
	private Vector3 swipeStart;

	// Read by the in-game UI: the score grows twice as fast while it is on.
	public bool isMultiplierOn;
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
		bool canMove = isRunning && !isPlayerDead && !GameController.Static.isGamePaused && !Ace_IngameUiControl.isGameEnd;
		if (canMove) {
			speed += acceleration * (1f - increaseSpeedTimeBonus) * Time.deltaTime;
			if (speed > maxSpeed) {
				speed = maxSpeed;
			}
			transform.position += new Vector3 (0f, 0f, speed * Time.deltaTime);
			if (isMagnetOn) {
				foreach (GameObject coin in GameObject.FindGameObjectsWithTag ("Coin")) {
					if (Mathf.Abs (coin.transform.position.z - transform.position.z) < magnetDistance) {
						CollectCoin (coin);
					}
				}
			}
		}
		// A swipe is a drag: where Mouse0 went down and where it came up.
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			swipeStart = Input.mousePosition;
		}
		if (Input.GetKeyUp (KeyCode.Mouse0) && canMove) {
			Swipe (Input.mousePosition - swipeStart);
		}
		thisPosition = transform.position;
	}

	void Swipe (Vector3 swipe) {
		if (Mathf.Abs (swipe.x) > Mathf.Abs (swipe.y)) {
			if (Mathf.Abs (swipe.x) >= minSwipeDistance) {
				ChangeLane (swipe.x > 0f ? 1 : -1);
			}
		} else if (swipe.y >= minSwipeDistance) {
			Jump ();
		} else if (swipe.y <= -minSwipeDistance) {
			RollDown ();
		}
	}

	void ChangeLane (int direction) {
		if (lane + direction < 0 || lane + direction >= GameController.Static.lanePositions.Length) {
			return;
		}
		lane += direction;
		transform.position = new Vector3 (GameController.Static.lanePositions [lane], transform.position.y, transform.position.z);
	}

	// Up, and back down after jumpTime; not while in the air.
	void Jump () {
		if (isJumping || isFlyModeIndicator) {
			return;
		}
		isJumping = true;
		transform.position = new Vector3 (transform.position.x, groundHeight + jumpHeight, transform.position.z);
		AllMissions.currentMission.CheckAchievements (MissionActionType.JUMP, 0);
		Invoke ("Land", jumpTime);
	}

	void Land () {
		isJumping = false;
		if (!isFlyModeIndicator) {
			transform.position = new Vector3 (transform.position.x, groundHeight, transform.position.z);
		}
	}

	// Rolls under; a roll in the air brings the player down at once.
	void RollDown () {
		if (isJumping) {
			CancelInvoke ("Land");
			Land ();
		}
		AllMissions.currentMission.CheckAchievements (MissionActionType.ROLL_DOWN, 0);
	}

	// Contacts by the tags set in the scene.
	void OnTriggerEnter (Collider other) {
		if (isPlayerDead) {
			return;
		}
		GameObject met = other.gameObject;
		switch (other.tag) {
		case "Coin":
			CollectCoin (met);
			break;
		case "Item":
			CollectItem (met);
			break;
		case "Letter":
			GameController.Static.LetterCollected ();
			Destroy (met);
			break;
		case "Magnet":
			PickUpPowerUp (met, InGamePowerUp.Magnet, MissionActionType.MAGNET_COLLECTED);
			break;
		case "Shield":
			PickUpPowerUp (met, InGamePowerUp.Shield, MissionActionType.SHIELD_COLLECTED);
			break;
		case "ForceField":
			PickUpPowerUp (met, InGamePowerUp.ForceField, MissionActionType.FORCE_FIELD_COLLECTED);
			break;
		case "Barrel":
			isBarrelBroken = true;
			GameController.Static.GenerateBrokenBarrel ();
			Destroy (met);
			break;
		case "Pot":
			isPotBroken = true;
			GameController.Static.GenerateBrokenPots ();
			Destroy (met);
			break;
		case "Fire":
			FXManager.Static.Burn ();
			HitObstacle (met);
			break;
		case "Obstacle":
			HitObstacle (met);
			break;
		}
	}

	void CollectCoin (GameObject coin) {
		// Two coins for one with the 2X multiplier (CoinMultipler 1).
		GetReward (1 + GameController.Static.CoinMultipler);
		coinCollected = true;
		AllMissions.currentMission.CheckAchievements (MissionActionType.COIN_COLLECTED, 1);
		Destroy (coin);
	}

	void CollectItem (GameObject item) {
		// An unlocking item's own handler also unlocks its character.
		characterunblockingItem unlocking = item.GetComponent<characterunblockingItem> ();
		if (unlocking != null) {
			unlocking.onPlayerCollision ();
		} else {
			item.GetComponent<collectableItems> ().onPlayerCollision ();
		}
		Destroy (item);
	}

	void PickUpPowerUp (GameObject powerUp, InGamePowerUp kind, MissionActionType action) {
		powerUpsManager.AddPowerUp (kind);
		AllMissions.currentMission.CheckAchievements (action, 0);
		Destroy (powerUp);
	}

	// The force field blows the obstacle up, else the shield takes the hit, else the player is caught.
	void HitObstacle (GameObject obstacle) {
		if (isForceFieldOn) {
			FXManager.Static.Explode ();
			Destroy (obstacle);
		} else if (isShieldOn) {
			AllMissions.currentMission.CheckAchievements (MissionActionType.STUMBLE, 0);
			shieldCollisionCount--;
			if (shieldCollisionCount <= 0) {
				CancelInvoke ("StopShield");
				StopShield ();
			}
			Destroy (obstacle);
		} else {
			AllMissions.currentMission.CheckAchievements (MissionActionType.GET_COUGHT, 0);
			bossSystemManager.KillPlayer ();
		}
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
		lane = 1;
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
