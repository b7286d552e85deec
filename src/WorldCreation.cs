/*
 * Spawns ground pieces ahead of the player as it moves along z. Update adds up the player's
 * forward travel and calls worldCreation once per 30 units, which instantiates a random prefab
 * from the current world's set and flags it so groundDestroyer may remove it later. A repeating
 * timer flips currentWorld between the two worlds.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldCreation : MonoBehaviour {
	//this creating world with random
	
	public float NewWayDistance; //set every object in world to the same distance from each other
	public List<GameObject> world1_Ground;
	public GameObject[] world2_Ground;
	
	private float lastPlayerPosition;
	private Transform playerTransform;
	private GameObject Player;
	
	/// <summary>
	/// Slot counter for placement; each piece sits at NewWayDistance times this, starting at slot
	/// 8, and every spawn advances it by one.
	/// </summary>
	private int newWay_Index = 8; //index of every created object (prefabs)
	private int lastgroundindex = -1;
	public int flyModeError {get;set;}
	
	private bool isWorldChange = true;
	public Worlds currentWorld;
	
	public static WorldCreation Static;
	
	private float distance;

	void Start ()
	{
		Player = GameObject.FindGameObjectWithTag ("Player");
		playerTransform = Player.transform;
		lastPlayerPosition = playerTransform.position.z;
		InvokeRepeating ("worldChange", 20, 15);
		
		Static = this;
		flyModeError = 0;
		
		distance = 0;
}
	
	void Update ()
	{
		distance += playerTransform.position.z - lastPlayerPosition;
		// Example: a 70-unit jump in one frame spawns two pieces and carries 10 units into the
		// next frame.
		while (distance >= 30) {
			worldCreation ();
			distance -= 30;
			Debug.Log ("NOWA PRZESZKDOA");
		}
		lastPlayerPosition = playerTransform.position.z;
	}
	
	void worldCreation ()
	{
		for (int i = 0; i <= 0; i++) {
			switch (currentWorld) {
			case Worlds.world1:
				if (world1_Ground.Count == 0) {
					worldChange ();
				} else {
					int randomIndex = 0;
					do {
						randomIndex = Random.Range (0, world1_Ground.Count);
					} while (randomIndex == lastgroundindex && world1_Ground.Count > 1);
					lastgroundindex = randomIndex;
					GameObject world1Piece = Instantiate (world1_Ground [randomIndex]);
					world1Piece.GetComponent<groundDestroyer> ().canBeDestroyed = true;
					world1Piece.transform.position = new Vector3 (0, 0, NewWayDistance * newWay_Index);
					newWay_Index ++;
				}
				break;
			case Worlds.world2:
				GameObject world2Piece = Instantiate (world2_Ground [Random.Range (0, world2_Ground.Length)]);
				world2Piece.transform.position = new Vector3 (0, 0, NewWayDistance*newWay_Index);
				world2Piece.GetComponent<groundDestroyer> ().canBeDestroyed = true;
				newWay_Index ++;
				break;
			}
		}
	}

	void worldChange ()
	{
		if (currentWorld == Worlds.world1) {
			currentWorld = Worlds.world2;
		} else {
			currentWorld = Worlds.world1;
		}
	}
}
