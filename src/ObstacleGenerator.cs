/*
 * Lays out obstacles, coins and pickups ahead of the player in three lanes along z.
 * CreateNewObstacle is the main entry point. When the next spawn point is within reach, it runs
 * the queued one-shot item generators and then spawns the next rows of a randomly chosen road
 * template, advancing obstaclesDistance one row at a time. A template cell holds 0 for an empty
 * cell or n for obstaclesSet[n-1]; adding 100 also puts coins in that cell, and adding 200 marks a
 * cell that already holds an item. SetInitialTemplate and the SetObstaclesDistance* methods pick a
 * fresh template and move the spawn point after special phases, while CreateNewObstacleOld keeps
 * its own ObstanceDistance and lays random obstacles, groups and timed vehicle sections.
 */
using UnityEngine;

public class ObstacleGenerator : MonoBehaviour
{

    public GameObject[] obstacles;//pojedyńcza przeszkoda 1
    public GameObject[] obstaclesGroup;//grupa przeszkod 2
    public GameObject[] vehicleKill;
    public GameObject[] vehicleWithBoard;
    public GameObject[] movingVehicle;
    public int index;

    private GameObject spawnedObstacle;//pojedyncza przeszkoda spawn 
    private GameObject spawnedGroup;//grupa przeszkod spawn

    public int FirstDistance;

    /// <summary>
    /// Set in OnEnable, so Static refers to whichever generator was enabled last.
    /// </summary>
    public static ObstacleGenerator Static;
    /// <summary>
    /// This and ObstanceDistance are used only by CreateNewObstacleOld and its vehicle section.
    /// </summary>
    public int obstacleBetweenDistance = 20;
    public float ObstanceDistance;

    /// <summary>
    /// Set by StartSpawningVehicles and cleared by ResetVehicleObstacles, which runs 10 seconds
    /// after a vehicle section is handled.
    /// </summary>
    public static bool vehicleObstaclesActive;
    public float vehicleKillLength = 15;
    public float timeBetweenVehicleObstacles = 40;

    private bool vehiclesObstacleGenerated = false;

    public GameObject[] obstaclesSet;
    public GameObject[] coinsSet;
    /// <summary>
    /// Holds rows × 3 lanes and is consumed from its last row downward; currentIndex is the next
    /// row to spawn.
    /// </summary>
    private int[,] currentTemplate;
    private int currentIndex;

    public float obstaclesDistance;
    /// <summary>
    /// The z gap between consecutive template rows.
    /// </summary>
    private float rowWidth = 15;

    public int startUpsFrequency;
    public int unlockingItemsFrequency;
    public int lettersFrequency;
    public int powerUpsFrequency;
    /// <summary>
    /// Counts CreateNewObstacle calls made outside boss fights, including calls where the player is
    /// not yet near and nothing spawns.
    /// </summary>
    private int generationCounter = 0;


    private int itemX;
    private int itemY;
    private float spawnY;
    public delegate void GenerateAllItems();
    /// <summary>
    /// Holds the pending item generators; each Generate* method removes itself after it runs, so an
    /// item is laid once per queuing.
    /// </summary>
    private GenerateAllItems generateAllItems;
    private GameObject item;

    public GameObject[] startUpsSet;
    public GameObject[] unlockingItemsSet;
    public GameObject[] lettersSet;
    public GameObject[] powerUpsSet;


    /// <summary>
    /// The number of rows spawned per batch: 8 after SetInitialTemplate and 4 otherwise, because
    /// SpawnNewObstacles resets it.
    /// </summary>
    private int numberOfRows;
    private GameObject obstacleToSpawn;
    /// <summary>
    /// Static so that the static predicate isNotMovingVehicleLane can read it inside Array.FindAll.
    /// </summary>
    private static int movingVehicleLane { get; set; }

    private float timeOfGame;
    private float greenCoinsProbability;
    private float redCoinsProbability;
    private GameObject coinsToSpawn;

    public int ObstaclesOnScreen;
    private int numberOfObstacles;

    public bool initialObstacles { get; set; }
    public bool afterBossObstacles { get; set; }

	void OnEnable()
    {
        Static = this;
    }

    void Start()
    {
        // customItems is an empty placeholder, but it keeps the delegate non-null when
        // CreateNewObstacle invokes it, provided Start has already run.
        generateAllItems += customItems;

        initialObstacles = true;
        obstaclesGroup = Resources.LoadAll<GameObject>("Groups");
		obstacles = Resources.LoadAll<GameObject>("singleObstacles");

    }

    private void StartSpawningVehicles()
    {
        Debug.Log("Spawning vehicle obstacles!");
        vehicleObstaclesActive = true;
        vehiclesObstacleGenerated = false;
    }


    public void ObstacleStartDistance()
    {
    }

    public void SetInitialTemplate()
    {
        SetRandomTemplate();
        obstaclesDistance = 80;
        numberOfRows = 8;
    }

    public void SetRandomTemplate()
    {
        if (BossSystemManager.bossNumber == 0)
        {
            // Integer Random.Range excludes its upper bound, so this picks among the first 10, 20
            // or 30 templates; any boss number above 1 uses the hard set.
            currentTemplate = RoadTemplates.easyTemplates[Random.Range(0, 10)];
        }
        else if (BossSystemManager.bossNumber == 1)
        {
            currentTemplate = RoadTemplates.mediumTemplates[Random.Range(0, 20)];
        }
        else
        {
            currentTemplate = RoadTemplates.hardTemplates[Random.Range(0, 30)];
        }
        // A copy, so the +200 marks of this use don't stay in the shared template.
        currentTemplate = (int[,])currentTemplate.Clone();
        // Every template has 3 lanes per row, so a 12 × 3 template has Length 36 and spawning
        // starts at row 11.
        currentIndex = currentTemplate.Length / 3 - 1;
    }

    public void CreateNewObstacle()
    {

        // Nothing is counted or queued while the player is dead or the game is paused.
        if (PlayerController.isPlayerDead || GameController.Static.isGamePaused)
            return;
        if (!BossSystemManager.isBossActive)
        {
            // Items queued before the player comes near wait in the delegate until a spawn
            // actually happens.
            generationCounter++;
            GenerateItems();
            if (IsPlayerNear())
            {
                Debug.Log("Obstacle distance: " + obstaclesDistance + " number of rows = " + numberOfRows);
                // Items must be placed before SpawnNewObstacles runs, because their z and rows are
                // computed from obstaclesDistance and currentIndex, and that call advances both or
                // swaps in a new template.
                generateAllItems();
                SpawnNewObstacles();
                Debug.Log("Obstacle distance: " + obstaclesDistance + " number of rows = " + numberOfRows);
            }
        }
    }

    private void GenerateItems()
    {
        // The else-if chain queues at most one item kind per call, with start-ups taking priority.
        // A kind already queued is removed before it is added, so it stays queued once.
        // Each frequency must be nonzero, or the modulo throws.
        if (generationCounter % startUpsFrequency == 0)
        {
            // With startUpsFrequency 10 and powerUpsFrequency 3, call 30 queues a start-up and no
            // power-up.
            generateAllItems -= GenerateStartUp;
            generateAllItems += GenerateStartUp;
            Debug.Log(" START UP ADDED");
        }
        else if (generationCounter % unlockingItemsFrequency == 0)
        {
            generateAllItems -= GenerateUnlockingItem;
            generateAllItems += GenerateUnlockingItem;
            Debug.Log(" UNLOCKING ITEM  ADDED");
        }
        else if (generationCounter % lettersFrequency == 0)
        {
            generateAllItems -= GenerateLetter;
            generateAllItems += GenerateLetter;
        }
        else if (generationCounter % powerUpsFrequency == 0)
        {
            generateAllItems -= GeneratePowerUp;
            generateAllItems += GeneratePowerUp;
            Debug.Log(" POWER UP ADDED");
        }
    }

    private void DrawCoordinatesAndSetSpawnY()
    {
        do
        {
            // Limits the draw to the numberOfRows rows the next SpawnNewObstacles call will lay,
            // from currentIndex down.
            itemX = Random.Range(currentIndex - numberOfRows + 1, currentIndex + 1);
            itemY = Random.Range(0, 3);
        } while (currentTemplate[itemX, itemY] > 13);
        // The loop keeps only cells of 13 or less, which excludes coin cells (100 and up) and
        // cells already holding an item (200 and up).
        int numberOfTyle = currentTemplate[itemX, itemY];

        Debug.Log("curentindex = " + currentIndex);
        Debug.Log("x = " + itemX + "y = " + itemY);


        // The item sits at 1.5 on an empty cell, or at 7 to clear the obstacle beneath it.
        if (numberOfTyle == 0)
        {
            spawnY = 1.5f;
        }
        else
        {
            spawnY = 7f;
        }
        // Marks the cell so the next draw skips it; SpawnNewObstacles strips the mark and still
        // lays any obstacle there.
        currentTemplate[itemX, itemY] += 200;
    }

    private void customItems(){

}

    private void GenerateStartUp()
    {
        DrawCoordinatesAndSetSpawnY();
        // The row offset plus half a row puts the item between rows. With obstaclesDistance 80,
        // currentIndex 9 and itemX 7, z is 80 + 2·15 + 7.5 = 117.5, while row 7 itself spawns at
        // 110.
        item = Instantiate(startUpsSet[Random.Range(0, startUpsSet.Length)],
                    new Vector3(GameController.Static.lanePositions[itemY], spawnY, obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2), Quaternion.identity) as GameObject;
        // Removing this method during the delegate's own invocation is allowed, since the list
        // being invoked was captured before the call.
        generateAllItems -= GenerateStartUp;

        Debug.Log(" START UP GENERATED " + (obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2));
    }

    private void GenerateUnlockingItem()
    {
        DrawCoordinatesAndSetSpawnY();
        item = Instantiate(unlockingItemsSet[Random.Range(0, unlockingItemsSet.Length)],
                    new Vector3(GameController.Static.lanePositions[itemY], spawnY, obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2), Quaternion.identity) as GameObject;
        // The laid copy reads the key its own tryToUnlock writes: once its character is unlocked, it goes.
        if (!item.GetComponent<characterunblockingItem>().isSpawnable()) Destroy(item);
        generateAllItems -= GenerateUnlockingItem;
        Debug.Log(" UNLOCKING ITEM GENERATED " + (obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2));
    }

    private void GenerateLetter()
    {
        char[] lettersToCollectArray = DailyChallenge.lettersToCollect.ToArray();
        char[] lettersCollectedArray = DailyChallenge.lettersCollected.ToArray();
        // One-shot like the other items, also once every letter is collected: then no letter
        // spawns and no cell is marked.
        generateAllItems -= GenerateLetter;
        if (lettersToCollectArray.Length != lettersCollectedArray.Length)
        {
            DrawCoordinatesAndSetSpawnY();
            // The letter to show is the first one not yet collected; with 2 letters collected it
            // is lettersToCollect[2].
            char c = lettersToCollectArray[lettersCollectedArray.Length];
            Debug.Log("litera do wyswietlenia: " + c);
            // Character 'a' is 97, so 'a' maps to lettersSet[0] and 'c' maps to lettersSet[2].
            int number = c - 97;
            item = Instantiate(lettersSet[number],
                new Vector3(GameController.Static.lanePositions[itemY], spawnY+0.5f, obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2), Quaternion.identity) as GameObject;
        }
    }

    private void GeneratePowerUp()
    {
        DrawCoordinatesAndSetSpawnY();
        item = Instantiate(powerUpsSet[Random.Range(0, powerUpsSet.Length)],
                    new Vector3(GameController.Static.lanePositions[itemY], spawnY, obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2), Quaternion.identity) as GameObject;
        generateAllItems -= GeneratePowerUp;

        Debug.Log(" POWER UP GENERATED " + (obstaclesDistance + (currentIndex - itemX) * rowWidth + rowWidth / 2));
    }

    public void SetObstaclesDistanceAfterBoss()
    {
        SetRandomTemplate();
        // A new template starts 80 units ahead of the player with only 4 rows, because the
        // player's z has moved past the old spawn point.
        obstaclesDistance = PlayerController.thisPosition.z + 80f;
        numberOfRows = 4;
    }
    public void SetObstaclesDistanceAfterFly()
    {
        SetRandomTemplate();
        obstaclesDistance = PlayerController.thisPosition.z + 160f;
        numberOfRows = 4;
    }

    public void SetObstaclesDistanceAfterExplosion()
    {
        SetRandomTemplate();
        obstaclesDistance = PlayerController.thisPosition.z + 80f;
        numberOfRows = 4;

    }

    public void DrawFreeSpace()
    {
        // Leaves 6 empty rows, a gap of 90 units, before the next template row.
        obstaclesDistance += 6 * rowWidth;
    }

    private void SpawnNewObstacles()
    {
        for (int i = currentIndex; i > currentIndex - numberOfRows; i--)
        {
            for (int j = 0; j < 3; j++)
            {
                int numberOfTyle = currentTemplate[i, j];
                // Marked cells hold 200–213, so after the mark is removed only an obstacle from
                // 1–13, or nothing, remains.
                if (numberOfTyle >= 200)
                {
                    numberOfTyle -= 200;
                }
                else if (numberOfTyle >= 100)
                {
                    numberOfTyle -= 100;
                    // After the 100 is removed, the value is the obstacle under the coins; 0
                    // leaves coins alone.
                    InstantiateCoins(numberOfTyle, j, obstaclesDistance);
                }
                if (numberOfTyle != 0)
                {
                    InstantiateObstacle(numberOfTyle, j, obstaclesDistance);
                }
            }
            // Every row advances z by rowWidth, so a batch of 4 rows moves the spawn point 60
            // units.
            obstaclesDistance += rowWidth;

        }
        // With 12 rows and a first batch of 8, rows 11–4 spawn and currentIndex becomes 3. The
        // next batch lays rows 3–0, and reaching -1 loads a new template.
        currentIndex -= numberOfRows;
        if (currentIndex <= 0)
        {
            SetRandomTemplate();
        }
        numberOfRows = 4;
    }

    private void InstantiateObstacle(int index, int lanePosition, float z)
    {
        Debug.Log("index" + index);
        obstacleToSpawn = Instantiate(obstaclesSet[index - 1]);
        // Obstacle numbers 25–52 are placed at x = 0 instead of on their lane.
        if (index <= 24 || index > 52)
        {
            obstacleToSpawn.transform.position = new Vector3(GameController.Static.lanePositions[lanePosition], 0, z);
        }
        else
        {
            obstacleToSpawn.transform.position = new Vector3(0, 0, z);
        }
    }

    private void InstantiateCoins(int numberOfTyle, int y, float z)
    {
        int numberOfCoins = 0;
        // timeOfGame is the play time since the scene loaded.
        timeOfGame = Time.timeSinceLevelLoad;
        // Both chances grow with play time, are zeroed below 30 and are capped at 50. At 25 s
        // green is 37.5 and red is 0; at 40 s green is 50 and red is 40.
        greenCoinsProbability = 1.5f*timeOfGame;
        redCoinsProbability = 1f*timeOfGame;
        if (greenCoinsProbability < 30)
        {
            greenCoinsProbability = 0;
        } else if (greenCoinsProbability > 50)
        {
            greenCoinsProbability = 50;
        }

        if (redCoinsProbability < 30)
        {
            redCoinsProbability = 0;
        }
        else if (redCoinsProbability > 50)
        {
            redCoinsProbability = 50;
        }

        // Red is rolled first, and green gets a separate roll only when red fails; if both fail,
        // coinsSet[0] is used.
        if (Random.Range(0, 100) < redCoinsProbability) {
            numberOfCoins = 2;
        } else if (Random.Range(0,100) < greenCoinsProbability)
            {
            numberOfCoins = 1;

        }

        float heightPath;
        // Coins over obstacles 1–13 float at 8; coins on an empty cell stay at 1.5.
        if (numberOfTyle > 0 && numberOfTyle <= 13)
        {
            heightPath = 8;
        }
        else
        {
            heightPath = 1.5f;
        }

        obstacleToSpawn = Instantiate(coinsSet[numberOfCoins]);
        obstacleToSpawn.transform.position = new Vector3(GameController.Static.lanePositions[y],heightPath, z);
    }

    public bool IsPlayerNear()
    {
        // The next batch spawns once its start is less than 140 units ahead of the player.
        if (obstaclesDistance - PlayerController.thisPosition.z < 140)
        {
            return true;
        }
        else
        {
            return false;
        }

    }
    public bool IsPlayerNearBoss()
    {
        // Uses a tighter 100-unit window than IsPlayerNear.
        if (obstaclesDistance - PlayerController.thisPosition.z < 100)
        {
            return true;
        }
        else
        {
            return false;
        }

    }

    public bool IsPlayerNearMovingVehicle(float posZ)
    {
        // Measures from the given z rather than from obstaclesDistance, with a 75-unit window.
        if (posZ - PlayerController.thisPosition.z < 75)
        {
            return true;
        }
        else
        {
            return false;
        }

    }




    //STARA FUNKCJA CreateNewObstacle()
    public void CreateNewObstacleOld()
    {
        if (PlayerController.isPlayerDead || GameController.Static.isGamePaused)
            return;

        // The first call starts at z 80 with 7 batches, the first call after a boss starts 90
        // ahead of the player with 7 batches, and other calls lay 3 batches.
        if (!initialObstacles)
        {
            if (afterBossObstacles)
            {
                ObstanceDistance = PlayerController.thisPosition.z + 90;
                numberOfObstacles = 7;
                afterBossObstacles = false;
            }
            else
            {
                numberOfObstacles = 3;
            }
        }
        else
        {
            Debug.Log("INITIAALALALALALA" + PlayerController.thisPosition.z);
            ObstanceDistance = 80;
            initialObstacles = false;
            numberOfObstacles = 7;
        }

        // Regular batches are laid when no vehicle section is active or when the active one has
        // already been laid.
        if (!vehicleObstaclesActive || (vehicleObstaclesActive && vehiclesObstacleGenerated))

        {
            for (int i = 0; i < numberOfObstacles; i++)//waz tutaj
            {
                // Picks one of three patterns: one obstacle in a random lane, obstacles in lanes 0
                // and 1, or obstacles in lanes 1 and 2.
                switch (Random.Range(0, 3))
                {
                    case 0:

                        spawnedObstacle = Instantiate(obstacles[Random.Range(0, obstacles.Length)]);
                        spawnedObstacle.transform.position = new Vector3(GameController.Static.lanePositions[Random.Range(0,3)], 0, ObstanceDistance);

                        break;

                    case 1:
					spawnedObstacle = Instantiate(obstacles[Random.Range(0, obstacles.Length)]);
                        spawnedObstacle.transform.position = new Vector3(GameController.Static.lanePositions[0], 0, ObstanceDistance);

                        spawnedObstacle = Instantiate(obstacles[Random.Range(0, obstacles.Length)]);
                        spawnedObstacle.transform.position = new Vector3(GameController.Static.lanePositions[1], 0, ObstanceDistance);
                        break;
                    case 2:
                        spawnedObstacle = Instantiate(obstacles[Random.Range(0, obstacles.Length)]);
                        spawnedObstacle.transform.position = new Vector3(GameController.Static.lanePositions[1], 0, ObstanceDistance);

						spawnedObstacle = Instantiate(obstacles[Random.Range(0, obstacles.Length)]);
                        spawnedObstacle.transform.position = new Vector3(GameController.Static.lanePositions[2], 0, ObstanceDistance);
                        break;
                }
                ObstanceDistance += obstacleBetweenDistance;

                // Each pattern is followed 20 units later by a group at x = 0, so one batch spans
                // 40 units.
                spawnedGroup = Instantiate(obstaclesGroup[Random.Range(0, obstaclesGroup.Length)]);
                spawnedGroup.transform.position = new Vector3(0, 0, ObstanceDistance);
                ObstanceDistance += obstacleBetweenDistance;
            }

        }
        else if (!vehiclesObstacleGenerated && !BossSystemManager.isBossActive)
        {
            movingVehicleLane = Random.Range(0, 3);
            int[] possibleLanes = new int[3] { 0, 1, 2 };
            // Leaves the two other lanes in ascending order, and these receive the boarded
            // vehicles.
            possibleLanes = System.Array.FindAll(possibleLanes, isNotMovingVehicleLane);
            float acceptableRandomRange = Random.Range(-25f, 25f);
            float zOffset_1 = ObstanceDistance,
            zOffset_2 = ObstanceDistance + acceptableRandomRange;
            // The second boarded vehicle is shifted by up to ±25 units so the two lanes do not
            // line up.
            SpawnObject(vehicleWithBoard[Random.Range(0, vehicleWithBoard.Length)],
                            GameController.Static.lanePositions[possibleLanes[0]], 0, zOffset_1);
            SpawnObject(vehicleWithBoard[Random.Range(0, vehicleWithBoard.Length)],
                            GameController.Static.lanePositions[possibleLanes[1]], 0, zOffset_2);

            for (int i = 0; i < 2; i++)
            {
                // Both moving vehicles use the chosen lane, at 180 and 260 units past the start
                // when vehicleKillLength is 15.
                SpawnObject(movingVehicle[Random.Range(0, movingVehicle.Length)],
                                    GameController.Static.lanePositions[movingVehicleLane], 0,
                                    ObstanceDistance + (12 * vehicleKillLength) + (i * 80));
            }

            for (int i = 0; i < 15; i++)
            {
                // For each of 15 rows, the first lane gets a vehicle with a 30% chance; otherwise
                // a fresh roll gives the second lane one 30% of the time, so about 51% of rows get
                // one.
                if (Random.Range(0, 10) < 3)
                {
                    SpawnObject(vehicleKill[Random.Range(0, vehicleKill.Length)],
                                GameController.Static.lanePositions[possibleLanes[0]], 0, zOffset_1 + ((i + 1) * vehicleKillLength));
                }

                else if (Random.Range(0, 10) < 3)
                {
                    SpawnObject(vehicleKill[Random.Range(0, vehicleKill.Length)],
                                    GameController.Static.lanePositions[possibleLanes[1]], 0, zOffset_2 + ((i + 1) * vehicleKillLength));
                }
            }

            vehiclesObstacleGenerated = true;
            // Invoke by name requires the string to match the method name exactly.
            Invoke("ResetVehicleObstacles", 10);
            // Moves past the section, which is 15 vehicle rows plus a 120-unit margin beyond the
            // later lane's start.
            ObstanceDistance = zOffset_2 + (15 * vehicleKillLength) + 120;
        }
        else if (!vehiclesObstacleGenerated && BossSystemManager.isBossActive)
        {
            // During a boss no vehicles are laid; instead the cycle is rescheduled to start 40 s
            // later and repeat every 55 s with the default fields.
            vehiclesObstacleGenerated = true;
            Invoke("ResetVehicleObstacles", 10);
            // Cancelling first keeps repeated boss calls from stacking several repeating
            // schedules.
            CancelInvoke("StartSpawningVehicles");
            InvokeRepeating("StartSpawningVehicles", timeBetweenVehicleObstacles, timeBetweenVehicleObstacles + 15);
        }


        ObstanceDistance += obstacleBetweenDistance;
        // Counts each call of this path.
        ObstaclesOnScreen++;
    }



    private void SpawnObject(GameObject spawnableObject, float x, float y, float z)
    {
        // Positions after instantiation, so the object first appears at the prefab's own position.
        spawnedObstacle = Instantiate(spawnableObject);
        spawnedObstacle.transform.position = new Vector3(x, y, z);

    }
    //---------------

    private void ResetVehicleObstacles()
    {
        vehicleObstaclesActive = false;
    }

    private static bool isNotMovingVehicleLane(int n)
    {
        // Used with Array.FindAll to drop the moving vehicle's lane from the lane list.
        return n != movingVehicleLane;
    }
    //---------------
}
