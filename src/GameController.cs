/*
 * Runs a play session. On start it sets the player running, sets the initial obstacle template and
 * schedules obstacle generation through Unity Invoke timers. On game end it cancels those timers,
 * stops the background sound and disables the curverSetter component. Through the shared Static
 * instance, other code spawns shuriken throws, broken barrel and pot debris that may hold a coin,
 * daily-challenge letters, and timed groups of fly-mode coins. Generation is gated by
 * stopObsticalIns, and for letters also by BossSystemManager.isBossActive. State is shared through
 * static fields on PlayerController, ShurikenController and DailyChallenge.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class GameController : MonoBehaviour
{
    public float powerUpMultiplier;
	/// <summary>
	/// Set in OnEnable to the instance enabled most recently.
	/// </summary>
	public static GameController Static;
	public GameObject[] collectableStartUps;
    public GameObject[] powerUps;
    public GameObject[] letters;
    public GameObject[] coins;
    public GameObject[] coins_FlyMode;
    public GameObject[] greenCoins;
	public GameObject[] redCoins;
	public GameObject[] obstacles_Tutorials;
	public List<GameObject> unlockingItems;
	public GameObject shuriken;
	public GameObject brokenBarrel, brokenPot;
	public GameObject gem, coin;
	public GameObject startingWorld;
	public float[] lanePositions;
	public bool isGamePaused;
	public int CoinMultipler;
	
	List<GameObject> unspawnableItems = new List<GameObject> ();
	public bool isStopCreateNewWay = true;
	private Transform playerTransform;
	private float lastPlayerPosition;

	public delegate void GAMESTATE ();
	public static event GAMESTATE onGameStateChange;
	public static event System.EventHandler ShowADD;


	private int unlockingItemsCount = 1;
	private int StartUpsCount = 1;
	 int newPowerUp = 1;
	/// <summary>
	/// Grows by one for each letter spawned, so each letter sits 200 units further ahead than the
	/// last: the first at player z + 200, the next at z + 400.
	/// </summary>
	int newLetter = 1;
	int newCoins = 1;
	int newGems = 1;
	/// <summary>
	/// Only read in this class, so every fly-coin group spawns 30 * 4 = 120 units ahead of the
	/// player's z.
	/// </summary>
	int newCoins_Fly = 4;

	/// <summary>
	/// Loads the saved coin multiplier, which is 0 if never stored. It also caches the main camera,
	/// turns off collisions between layers 0 and 2, and schedules removal of the starting world
	/// after 60 seconds.
	/// </summary>
	void OnEnable (){
		Static = this;
		CoinMultipler = PlayerPrefs.GetInt ("2XMultiplier", 0);
		mainCameraTrans = Camera.main.transform;
		Physics.IgnoreLayerCollision (0, 2);
		Invoke ("DestroyStartingWorldBlocks", 60f);
	}

	void OnDisable (){
		// Cancels every pending Invoke on this component, including the starting-world removal and
		// the obstacle repeats.
		CancelInvoke ();
	}

	public void ON_GAME_Start (bool newGame)
	{

		PlayerController.coinCollected = false;

		//flaga zezwalajaca na dzielenie sie do FB
		FBHandler.FBHolder.canShare=true;

		// The player is set running and the initial template is set before the obstacle timers
		// restart, so the first generation, 0.1 s later, runs after both.
		SetPlayerRunning ();
		ObstacleGenerator.Static.SetInitialTemplate ();
		if (newGame) {
			ResetObstacles ();

		} else {
			ResetObstaclesAfterBoss ();
		}
		isStopCreateNewWay = true;
		stopObsticalIns = false;
		// Found by tag here, while ONGameEnd disables it through GetComponent on this object.
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<curverSetter> ().enabled = true;
		SoundController.Static.bgSound.enabled = true;
		Ace_IngameUiControl.isGameEnd = false;

	}

	private void SetPlayerRunning ()
	{
		playerController.SetPlayerRunningLate ();
	}

	/// <summary>
	/// Cancels any existing GenerateObstacles timers first, so repeated calls don't stack repeats.
	/// It then generates once after 0.1 s and every second from 1 s onward.
	/// </summary>
	public void ResetObstacles ()
	{
		CancelInvoke ("GenerateObstacles");
		Invoke ("GenerateObstacles", 0.1f);
		InvokeRepeating ("GenerateObstacles", 1.0f, 1.0f);
	}


	public void ResetObstaclesAfterBoss ()
	{
		ObstacleGenerator.Static.SetObstaclesDistanceAfterBoss ();
		ResetObstacles ();
	}

	/// <summary>
	/// Same timer restart as ResetObstacles, but with the after-fly distance set first.
	/// </summary>
	public void ResetObstaclesAfterFly ()
	{
		ObstacleGenerator.Static.SetObstaclesDistanceAfterFly ();
		CancelInvoke ("GenerateObstacles");
		Invoke ("GenerateObstacles", 0.1f);
		InvokeRepeating ("GenerateObstacles", 1.0f, 1.0f);
	}

    private void GenerateUnlockingItems()
    {
    }

    private void GenerateStartUps()
    {
    }
		
	void DestroyStartingWorldBlocks ()
	{
		if (startingWorld != null)
	   {
		    Destroy (startingWorld);
	   }
	}
		
	public Transform mainCameraTrans;
	/// <summary>
	/// The repeating timer keeps running while stopObsticalIns is set, so clearing the flag resumes
	/// generation without rescheduling.
	/// </summary>
	void GenerateObstacles ()
	{
        if (!stopObsticalIns)
        {
            ObstacleGenerator.Static.CreateNewObstacle();
        }

	}
    public static bool isFireDestroyer { get; set; }
    public bool stopObsticalIns = false;

    public void GenerateWeapon()
    {
        // The shuriken appears 0.07 above and 1.5 ahead of the player's current position.
        Instantiate(shuriken, new Vector3(PlayerController.thisPosition.x, PlayerController.thisPosition.y + 0.07f, PlayerController.thisPosition.z + 1.5f), shuriken.transform.rotation);
        // When set, every object tagged Fire in the scene is destroyed on each throw.
        if (isFireDestroyer)
        {
            GameObject[] lanterns = GameObject.FindGameObjectsWithTag("Fire");
            for (int i = 0; i < lanterns.Length; i++)
            {
                Destroy(lanterns[i]);
            }
        }

        AllMissions.currentMission.CheckAchievements(MissionActionType.SHURRIKEN_THROWN, 0);
    }
    public PlayerController playerController;



    public void GeneratePowerUps()
    {
    }

    /// <summary>
    /// Spawns the next uncollected daily-challenge letter by using the collected count as an index.
    /// For example, "abc" with "a" collected gives 'b'. Nothing spawns once the counts match,
    /// during a boss, or while obstacles are stopped.
    /// </summary>
    public void GenerateLetters()
    {
        if (!BossSystemManager.isBossActive && !stopObsticalIns)
        {
            char[] letter	= DailyChallenge.lettersToCollect.ToArray();
            char[] letterCollected = DailyChallenge.lettersCollected.ToArray();

            if (letter.Length != letterCollected.Length)
            {
                


                char c = letter[letterCollected.Length];
					 
                Debug.Log("litera do wyswietlenia: " + c);

                // Picks the prefab by offset from 'a', e.g. 'b' - 'a' = 1 selects letters[1], so
                // the letters must be lowercase a to z.
                int id = c - 'a';
                Vector3 position = new Vector3(PlayerController.thisPosition.x, 2f, PlayerController.thisPosition.z + 200 * newLetter);
                Instantiate(letters[id], position, Quaternion.identity);

                newLetter++;

            }
        }
    }

    public void LetterCollected()
    {

        char[] letter = DailyChallenge.lettersToCollect.ToArray();
        char[] letterCollected = DailyChallenge.lettersCollected.ToArray();

        // Reads the letter at the collected count and subtracts 32 to make it upper case, e.g. 'b'
        // (98) becomes 'B' (66). At least one letter must still be uncollected, or the index is
        // out of range.
        int upperCaseLetter = letter [letterCollected.Length] - 32;
		Debug.Log ("DODAJE "+(Char)upperCaseLetter);
        DailyChallenge.Static.RefreshDailyChallenge((Char) upperCaseLetter);
        DailyChallenge.Static.CheckForBonus();
    }

    public static int coinInBarrelProbability { get; set; }
    public static int coinInPotProbability { get; set; }

    public void GenerateInnerCoin(Vector3 position, int probability)
    {
        // The integer Random.Range excludes its maximum, so the roll is 0 to 100. A probability of
        // 50 spawns a coin on 50 of 101 rolls, and 0 never spawns one.
        int randProbability = UnityEngine.Random.Range(0, 101);
        if (randProbability < probability)
        {
            Instantiate(coin, new Vector3(position.x, 1.2f, position.z), Quaternion.identity);
        }

    }
    Component[] barrel_ChildObj, pot_ChildObj;
    GameObject barrel, pot;
    public void GenerateBrokenBarrel()
    {
        barrel = Instantiate<GameObject>(brokenBarrel);
		// The player flag chooses the case. If set, the debris goes 2 ahead of the player and the
		// flag is cleared, with no coin or mission credit. Otherwise it goes to the position
		// stored by ShurikenController.
		if (PlayerController.isBarrelBroken) {
			barrel.transform.position = PlayerController.thisPosition + new Vector3 (0f, 0f, 2f);
			PlayerController.isBarrelBroken = false;
		} else {
			barrel.transform.position = ShurikenController.brokenBarrrel;
            GenerateInnerCoin(barrel.transform.position, coinInBarrelProbability);
            AllMissions.currentMission.CheckAchievements(MissionActionType.OBSTACLE_DESTROYED, 0);
            AllMissions.currentMission.CheckAchievements(MissionActionType.BARREL_DESTROYED, 0);
		}
        // Random.Range(2, 7) gives 2 to 6, so the debris turns 20 to 60 degrees about y before
        // being removed after 1 s.
        barrel.transform.Rotate(0f, UnityEngine.Random.Range(2, 7) * 10, 0f);
        Destroy(barrel, 1f);
    }

    public void GenerateBrokenPots()
    {
		pot = Instantiate<GameObject>(brokenPot);
		// Same choice as for barrels, but the player-broken pot debris sits 2 higher and is not
		// rotated.
		if (PlayerController.isPotBroken) {
			pot.transform.position = PlayerController.thisPosition + new Vector3 (0f, 2f , 2f);
			PlayerController.isPotBroken = false;
		} else {
			pot.transform.position = ShurikenController.brokenPot;
            GenerateInnerCoin(pot.transform.position, coinInPotProbability);
            AllMissions.currentMission.CheckAchievements(MissionActionType.OBSTACLE_DESTROYED, 0);
            AllMissions.currentMission.CheckAchievements(MissionActionType.POT_DESTROYED, 0);
        }
		
		Destroy (pot, 1f);
    }

    public void GenerateGems()
    {
    }
		

    private int coinIndex;
    public void GenerateCoins_FlyMode()
    {
        coinIndex = 0;

        // Schedules 18 + 10 * Fly groups, one per second starting now. With the default Fly of 1,
        // i runs from 0 to 27, giving 28 groups over 27 s.
        for (int i = 0; i <= (17 + (10 * PlayerPrefs.GetInt("Fly", 1))); i++)
        {
            Invoke("createFlyCoinGroup", i);
            coinIndex++;
        }
    }

    List<GameObject> flycoins = new List<GameObject>();
    public void createFlyCoinGroup()
    {
        Debug.Log("Generate Coins At fly Mode");
        // Each group uses the player's z when it fires, not when it was scheduled.
        Vector3 position = new Vector3(0.08f, 21f, PlayerController.thisPosition.z + 30 * newCoins_Fly);
        GameObject clone = Instantiate(coins_FlyMode[UnityEngine.Random.Range(0, coins_FlyMode.Length)], position, Quaternion.identity) as GameObject;
        flycoins.Add(clone);
    }

    public void DestroyFlyCoins()
    {
        // Cancels groups not yet spawned, then destroys those already spawned.
        CancelInvoke("createFlyCoinGroup");
        foreach (GameObject go in flycoins)
        {
            Destroy(go);
        }
    }

    public void ONGameEnd ()
	{

        PlayerController.isPlayerDead = true;
		// Stops the timers from OnEnable and ResetObstacles. Unlike OnDisable, it leaves other
		// pending invokes, such as fly-coin groups, scheduled.
		CancelInvoke ("DestroyStartingWorldBlocks");
		SoundController.Static.bgSound.enabled = false;
		SoundController.Static.playSoundFromName ("GameOver");
		CancelInvoke ("GenerateObstacles");
		isStopCreateNewWay = false;
		GetComponent<curverSetter> ().enabled = false;

	}
}
