/*
 * Runs the tap-the-circle part of a boss fight. PrepareCircles starts a repeating DrawCircle. Each
 * DrawCircle first scores the previous circle from HitOrMiss, which stays Miss unless AttackBoss
 * sets Hit, and then moves the circle to a random spot at least 150 units from its last one.
 * Misses make the boss attack and can end the battle; Reset removes the offset and stops drawing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnCircles : MonoBehaviour {

	public GameObject circle;
	public RectTransform spawningArea;

	private float x;
	private float y;

	public Text hitOrMiss;
	public Animator hitOrMissAnimator;

	public GameController gameController;
	public LifeBar lifeBar;
	public LoadingCircle loadingCircle;

	public BossSystemManager bossSystemManager;

	public static float timeBetwwenCircles{ get; set;}

	public static bool wasClicked{ get; set;}

	// Use this for initialization
	void Start () {
		timeBetwwenCircles = 1;
	}
	
	// Update is called once per frame
	void Update () {
		circle.SetActive (BossSystemManager.isBossReady);
	}

	void DrawCircle(){

		wasClicked = false;

		if (!lifeBar.IsDead () && !gameController.isGamePaused && !Ace_IngameUiControl.isGameEnd) {

			// HitOrMiss is empty right after Reset, so the first circle of a fight is not scored.
			if (BossSystemManager.isBossReady && !BossSystemManager.HitOrMiss.Equals (string.Empty)) {
				hitOrMiss.text = BossSystemManager.HitOrMiss;
				hitOrMissAnimator.SetTrigger (BossSystemManager.HitOrMiss);
				CheckMisses ();
			}
			Vector3 lastPosition = circle.transform.position;
			// x and y hold the circle's current offset from its base position; removing that
			// offset first means each new offset starts from the base instead of piling onto the
			// last.
			circle.transform.position -= new Vector3 (x, y, 0);

			do {
				x = Random.Range (-spawningArea.rect.width / 2, spawningArea.rect.width / 2);
				y = Random.Range (-spawningArea.rect.height / 2, spawningArea.rect.height / 2);

			} while(Vector3.Distance( lastPosition, circle.transform.position + new Vector3(x,y,0)) < 150);

			circle.transform.position += new Vector3 (x, y, 0);
			loadingCircle.Reset ();
			BossSystemManager.HitOrMiss = "Miss";

		}
	}

	void CheckMisses(){
		
		if (BossSystemManager.HitOrMiss.Equals ("Miss")) {
			BossSystemManager.missesInRow++;
			BossSystemManager.missesAll++;
			bossSystemManager.GetCurrentBoss().Attack();
		}
		// This runs after every scored circle, hit or miss, and compares for equality, so each
		// limit triggers at its exact count.
		if ( BossSystemManager.missesInRow == bossSystemManager.missesInRowBoundary || BossSystemManager.missesAll == bossSystemManager.missesAllBoundary) {
			bossSystemManager.EndBattle ();
		}
	}

	public void PrepareCircles(){
		x = y = 0;
		CancelInvoke ("DrawCircle");
		// The interval is read only here, so a change from MakeTheBossHarder takes effect from the
		// next fight.
		InvokeRepeating ("DrawCircle", timeBetwwenCircles, timeBetwwenCircles);
	}

	public void Reset(){
		circle.transform.position -= new Vector3 (x, y, 0);
		x = y = 0;
		CancelInvoke ("DrawCircle");
		BossSystemManager.HitOrMiss = string.Empty;
		hitOrMiss.text = BossSystemManager.HitOrMiss;
	}
}
