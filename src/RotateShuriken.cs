using UnityEngine;

/// <summary>
/// Wobbles on X while spinning 360 degrees per second on Y.
/// </summary>
public class RotateShuriken : MonoBehaviour {
	
    private int xRotation = 90;
	// Use this for initialization
	void Start () {
        // Starts after 1 s, then flips every 2 s, so the X tilt goes back and forth, 180 degrees
        // each way.
        InvokeRepeating("ChangeDirection", 1, 2);
	}

    void ChangeDirection()
    {
        xRotation *= (-1);
    }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(xRotation * Time.deltaTime, 360*Time.deltaTime, 0);
	}
}
