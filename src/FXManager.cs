/*
 * Plays a randomly chosen explosion or fire particle effect from arrays set in the Inspector,
 * reached through the static Static reference set in Start. Burn remembers the chosen fire and
 * hides it one second later.
 */
using UnityEngine;

public class FXManager : MonoBehaviour {

	public GameObject[] explosions;
	public GameObject[] fires;
	public static FXManager Static;
	private GameObject fireToPutDown;
	// Use this for initialization
	void Start () {
		Static = this;
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void Explode (){
		GameObject explosion = explosions [Random.Range (0, explosions.Length)];
		explosion.SetActive (true);
		explosion.GetComponent<ParticleSystem> ().Play ();
	}

	public void Burn (){
		GameObject fire = fires [Random.Range (0, fires.Length)];
		fire.SetActive (true);
		fireToPutDown = fire;
		fire.GetComponent<ParticleSystem> ().Play ();
		Invoke ("HideParticles", 1);

	}

	void HideParticles(){
		fireToPutDown.SetActive (false);
	}


}
