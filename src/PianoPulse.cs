using UnityEngine;

public class PianoPulse : MonoBehaviour {

    public Animator pianoButtonAnimator;

	// Use this for initialization
	void Start () {
        // Fires the Pulse trigger once, when this object starts.
        pianoButtonAnimator.SetTrigger("Pulse");
    }
}
