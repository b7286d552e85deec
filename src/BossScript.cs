/*
 * Drives one boss during a fight. While a boss is active and the game is neither paused nor ended,
 * it keeps the boss a fixed distance ahead of the player along z, and first slides it in from an
 * extra 250-unit offset that shrinks at 30 units per second. When that offset reaches zero, it
 * marks the boss ready, shows the life bar and hit/miss display, and asks BossSystemManager to
 * start spawning circles. BossSystemManager and SpawnCircles then call Hit, Attack and Kill, which
 * read damage and reward from BossSystemManager's static properties.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossScript : MonoBehaviour {

	public Ace_IngameUiControl distanceScript;
	public Animator damagePopUpAnimator;
	public Text damageText;
	public Transform playerController;

	private float startingPositionZ;
	private float comingOffset;

	public Animator bossAnimator;
	public PlayerController playerControllerScript;
	public GameObject lifeBar;
	public GameObject hitOrMiss;

	public Animator powerUpsPanelAnimator;
	public BossSystemManager bossSystemManager;
	public GameController gameController;

	public Animator rewardAnim;
	public Text rewardText;

	// Use this for initialization
	void Start () {
		// The boss's own starting z minus 20 becomes its distance from the player; Update adds the
		// player's current z each frame, so the boss keeps pace with the player.
		startingPositionZ = transform.position.z - 20;
		comingOffset = 250;

	}
	
	// Update is called once per frame
	void Update () {

		if (!gameController.isGamePaused && !Ace_IngameUiControl.isGameEnd && BossSystemManager.isBossActive) {
			transform.position = new Vector3 (transform.position.x, transform.position.y, playerController.position.z + startingPositionZ+comingOffset);

			if (!BossSystemManager.isBossReady) {

				// Example: from 250 at 30 units per second, the boss reaches its final spot after
				// about 8.3 seconds; Max stops the offset from going below zero.
				comingOffset = Mathf.Max(0, comingOffset - 30 * Time.deltaTime);

				if (comingOffset <= 0) {
					BossSystemManager.isBossReady=true;
					playerControllerScript.SetPlayerLane ();
					lifeBar.SetActive (true);
					hitOrMiss.SetActive (true);
					bossSystemManager.StartAttackAndSpawningCircles ();
				}
			}
		}
		
	}

	public void Hit(){

		bossAnimator.SetTrigger ("Hit");
	}

	public void Attack(){
		
		if (!gameController.isGamePaused && !Ace_IngameUiControl.isGameEnd) {
			damageText.text = "-" + BossSystemManager.Damage;
			damagePopUpAnimator.SetTrigger ("ShowDamagePopUp");
			bossAnimator.SetTrigger ("Attack");
			distanceScript.subtractDistanceCount (BossSystemManager.Damage);
			SoundController.Static.playSoundFromName ("bossRoar");
		}


	}

	public void Kill(bool giveReward){

		SoundController.Static.playSoundFromName ("bossDie");
		bossAnimator.SetTrigger ("Kill");
		if (giveReward) {
			GoogleAnalyticsV4 tracker = GameObject.FindGameObjectWithTag ("Analytics").GetComponent<GoogleAnalyticsV4> ();
			tracker.LogEvent ("Gameplay", "Boss", "Boss killed", BossSystemManager.bossNumber);
			tracker.DispatchHits ();
		
			rewardText.text = BossSystemManager.Reward + "";
			rewardAnim.SetTrigger ("ShowRewardPopUp");

			GiveReward ();
		}
	}

	void GiveReward(){
		playerControllerScript.GetReward(BossSystemManager.Reward);
	}

	public void Reset(){
		lifeBar.SetActive (false);
		hitOrMiss.SetActive (false);
		// Restoring 250 makes the next boss slide in again; isBossReady itself is cleared by
		// BossSystemManager.Reset.
		comingOffset = 250;
	}

	public void StartAttacking(){
		powerUpsPanelAnimator.SetTrigger ("HideInGamePowerUpsPanel");
	}
}
