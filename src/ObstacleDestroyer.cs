/*
 * Once a second, starting two seconds in, destroys its object when the player is more than 100
 * units past it along z.
 */
using UnityEngine;

public class ObstacleDestroyer : MonoBehaviour {

	private Transform thisTrans;

	// Use this for initialization
	void Start () {
		thisTrans = transform;

		InvokeRepeating ("CheckStatus", 2, 1);
	}

	void CheckStatus(){
		if (PlayerController.thisPosition.z-thisTrans.position.z > 100) {
			Destroy (gameObject);
		}
	}
}
