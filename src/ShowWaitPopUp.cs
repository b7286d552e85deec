/*
 * Activates the assigned wait object when Show is called.
 */
using UnityEngine;

public class ShowWaitPopUp : MonoBehaviour {

    public GameObject WaitFB;

	public void Show () {
        WaitFB.SetActive(true);
	}
}
