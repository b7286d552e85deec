using UnityEngine;

public class FXManager : MonoBehaviour {

	public GameObject[] explosions;
	public GameObject[] fires;
	public static FXManager Static;
	private GameObject fireToPutDown;
	// Use this for initialization
	void Start () {
		// Set in Start, so callers before that see null.
		Static = this;
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void Explode (){
		GameObject tmp = explosions [Random.Range (0, explosions.Length)];
		tmp.SetActive (true);
		ParticleSystem tmpSys = tmp.GetComponent<ParticleSystem> ();
		tmpSys.Play ();
	}

	public void Burn (){
		GameObject tmp = fires [Random.Range (0, fires.Length)];
		tmp.SetActive (true);
		// Only the latest fire is remembered, and HideParticles turns that one off after 1 second.
		fireToPutDown = tmp;
		ParticleSystem tmpSys = tmp.GetComponent<ParticleSystem> ();
		tmpSys.Play ();
		Invoke ("HideParticles", 1);

	}

	void HideParticles(){
		fireToPutDown.SetActive (false);
	}


}
