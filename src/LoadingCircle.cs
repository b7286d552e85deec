using UnityEngine;
using UnityEngine.UI;

public class LoadingCircle : MonoBehaviour {

	public Image circle;
	private float elapsed;

	// Update is called once per frame
	void Update () {
		// Fills from 0 to 1 over the time between two boss circles, counted from the last Reset.
		elapsed += Time.deltaTime;
		if (elapsed >= SpawnCircles.timeBetwwenCircles) {
			circle.fillAmount = 1f;
		} else {
			circle.fillAmount = elapsed / SpawnCircles.timeBetwwenCircles;
		}
	}

	public void Reset () {
		elapsed = 0;
		circle.fillAmount = 0;
	}
}
