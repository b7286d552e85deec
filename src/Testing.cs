using UnityEngine;

/// <summary>
/// Empty behaviour: attaching it has no effect.
/// </summary>
public class Testing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
