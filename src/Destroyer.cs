/*
 * Destroys its object three seconds after it leaves view, once it has been seen.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {
	
	bool wasSeen;
	void OnBecameInvisible()
	{
		if(wasSeen){
		Destroy(this.gameObject,3);
		}
	}
	void OnBecameVisible()
	{
		wasSeen=true;
	}
}
