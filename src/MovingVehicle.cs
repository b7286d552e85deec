using UnityEngine;

public class MovingVehicle : MonoBehaviour {

	public float velocity;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!PlayerController.isPlayerDead) {

			// Vehicles drive toward the player along -z only when close and while the player is
			// alive.
			if (ObstacleGenerator.Static.IsPlayerNearMovingVehicle(transform.position.z)) {
				transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - velocity * Time.deltaTime);
			}
		}
	}
}
