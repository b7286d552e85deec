using UnityEngine;

public class TestForRayDraw : MonoBehaviour
{

	RaycastHit hit;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.DrawRay (transform.position, transform.TransformDirection (Vector3.right), Color.red);
		// Casts along the local right axis like the red ray above, ignoring hits past 500 units.
		if (Physics.Raycast (transform.position, transform.TransformDirection (Vector3.right), out hit, 500)) {
			Debug.DrawRay (transform.position, Vector3.forward, Color.red);
		}
	}
}
