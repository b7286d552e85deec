/*
 * Fires the double-jump animation trigger when a player collider enters.
 */
using UnityEngine;

public class DoubleJumpMover : MonoBehaviour {
	public  Animator DoubleJumpTriggerAnim;
	float jumpHeight = 0.0f;
void OnTriggerEnter(Collider incoming)
{
	// Contains also matches any longer tag that includes Player.
	if(incoming.GetComponent<Collider>().tag.Contains("Player"))
	{

			DoubleJumpTriggerAnim.SetTrigger("DoubleJumpTrigger");
		

	}
}
}
