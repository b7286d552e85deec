using UnityEngine;

public class Tutorials : MonoBehaviour {

	// True while the tutorial runs; the boss timer stands still then.
	public static bool isTutorial;
}
