using UnityEngine;

public class Destroyer : MonoBehaviour {
	
	bool isObjDestoy;
	void OnBecameInvisible()
	{
		// Only destroy after the object was seen once, so spawned-offscreen objects survive.
		if(isObjDestoy){
		Destroy(this.gameObject,3);
		}
	}
	void OnBecameVisible()
	{
		isObjDestoy=true;
	}
}
