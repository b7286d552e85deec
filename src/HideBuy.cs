/*
 * Deactivates the assigned pop-up object whenever Hide is called.
 */
using UnityEngine;
using UnityEngine.UI;


public class HideBuy : MonoBehaviour {

	/// <summary>
	/// Must be assigned before Hide runs, or the call fails.
	/// </summary>
	public GameObject buyWhatYouNeedPopUp;

	public void Hide () {
		buyWhatYouNeedPopUp.SetActive (false);
	}
}
