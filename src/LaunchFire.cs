/*
 * Switches on every object in fires on the first frame this object's z is less than 20 beyond the
 * player's, which includes once the player has passed it; wasLaunched stops it from repeating.
 */
using UnityEngine;

public class LaunchFire : MonoBehaviour {

    public GameObject[] fires;

    private bool wasLaunched;

	// Update is called once per frame
	void Update () {
        if (!wasLaunched)
        {
            if(transform.position.z - PlayerController.thisPosition.z<20)
            {
                for (int i = 0; i < fires.Length; i++)
                {
                    fires[i].SetActive(true);
                }

                wasLaunched = true;
            }
        }
	}
}
