using UnityEngine;

public class WheelsRotating : MonoBehaviour {
	//this script is to attach into the wheels, it let wheels to rotate

	private bool isVisible;

	void Start () {
	
	}

	void Update () {
		// deltaTime makes this 500 degrees per second, whatever the frame rate.
		transform.Rotate (new Vector3 (0, 0, 500) * Time.deltaTime); // if want to have backwards rotation, change 500 value to -500
	}

	void OnBecameVisible(){
		isVisible = true;
	}
}
