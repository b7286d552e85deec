/*
 * In Awake, sets the controller's power-up multiplier from Soomla store balances, checking 100,
 * then 40, then 20. The first pack owned gives 0.5, 0.7 or 0.9, and owning none gives 1.
 */
using UnityEngine;
using Soomla.Store;

public class PowerUpsMultiplier : MonoBehaviour {

	public GameController controller;


	// Use this for initialization
	void Awake () {
		if (StoreInventory.GetItemBalance ("power_up_100") > 0) {
			controller.powerUpMultiplier = 0.5f;
		} else if(StoreInventory.GetItemBalance("power_up_40") > 0){
			controller.powerUpMultiplier = 0.7f;
		}
		else if(StoreInventory.GetItemBalance("power_up_20") > 0){
			controller.powerUpMultiplier = 0.9f;
		}
		else{
			controller.powerUpMultiplier = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
