/*
 * One behaviour slides its local position toward a target at a fixed speed; the other checks every
 * second, starting after two seconds, whether PlayerController.thisPosition is over 100 units
 * further along z than a flagged piece, and destroys it.
 */
using UnityEngine;

public class camTargetMovement : MonoBehaviour {
	public Vector3 targetPosition;
	public float speed;
	
	private Transform thisTrans;
	
	void Start () {
		thisTrans = transform;
	}
	
	void Update () {
		thisTrans.localPosition = Vector3.MoveTowards (thisTrans.localPosition, targetPosition, speed*Time.deltaTime);
	}
}

public class groundDestroyer : MonoBehaviour {
	//this destroys world objects that the player has left far behind
	public Worlds blockBelognsTo;
	public bool canBeDestroyed;
	private Transform thisTrans;
		
	void Start () {
		thisTrans = transform;
		InvokeRepeating ("CheckStatus", 2, 1);
	}

	void CheckStatus()
	{
		if (canBeDestroyed) {
			if (PlayerController.thisPosition.z - thisTrans.position.z > 100) {
				Destroy (gameObject);
			}
		}
	}
}
