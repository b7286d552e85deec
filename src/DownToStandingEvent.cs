using UnityEngine;

public class DownToStandingEvent : MonoBehaviour{

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Empty public method, reachable as an animation event by name.
	/// </summary>
	public void playerisNowOutOfBendDown(){
	}
}
