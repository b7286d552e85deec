/*
 * Shows the boss's remaining life as a fill bar: each GetHit removes 1/numberOfHits, so with 5
 * hits each removes 0.2 and IsDead turns true on the fifth.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeBar : MonoBehaviour {

	public Image lifeBar;
	public static int numberOfHits{get;set;}
	private int hits;

	// Use this for initialization
	void Start () {
		numberOfHits = 5;
		hits = 0;
			}
	
	public void GetHit(){
		lifeBar.fillAmount -= 1f / numberOfHits;
		hits++;
	}

	public bool IsDead(){
		if (hits == numberOfHits)
			return true;
		return false;
	}

	public void Reset(){
		lifeBar.fillAmount = 1;
		hits = 0;
	}
}
