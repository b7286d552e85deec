using UnityEngine;

/// <summary>
/// Spins 720 degrees per second around Z; deltaTime keeps the speed independent of frame rate.
/// </summary>
public class RotateChasingShuriken : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(0, 0, 720 * Time.deltaTime);
	}
}
