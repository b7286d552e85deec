/*
 * On enable, sometimes activates one random entry of powerUps, detaches it, and adds one to the
 * saved brokenCount.
 */
using UnityEngine;

public class BrokenObjectsPowerUps : MonoBehaviour {

	public GameObject[] powerUps;
	public static bool canGivePowerUps = false;

	void OnEnable()
	{
		// Integer Random.Range excludes 40, so 10 of 40 values pass: a one-in-four chance.
		if(Random.Range(0,40) < 10)
		{
			int index = Random.Range(0,powerUps.Length);
			powerUps[index].SetActive(true);
			powerUps[index].transform.parent = null;
			canGivePowerUps = false; 
			PlayerPrefs.SetInt("brokenCount",PlayerPrefs.GetInt("brokenCount",0)+1);
        }
	}
}
