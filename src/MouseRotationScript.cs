using UnityEngine;

public class MouseRotationScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Maps the mouse's horizontal position to yaw: the left edge gives 180°, the centre 360°,
        // the right edge 540°. X and Z rotation are kept.
        transform.localRotation = Quaternion.Euler(transform.localRotation.eulerAngles.x, Input.mousePosition.x / Screen.width * 360.0f + 180.0f, transform.localRotation.eulerAngles.z);
	}
}
