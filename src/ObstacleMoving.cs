using Parse;
using UnityEngine;
using UnityEngine.UI;


public class ObstacleMoving : MonoBehaviour
{
    private bool isVisible;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
		if (isVisible) {
			// Moves 6 units per second along local -z, starting once first seen by a camera.
			transform.Translate(Vector3.forward * -6 * Time.deltaTime);
		}
    }


    void OnBecameVisible()
    {
        isVisible = true;
    }


}
