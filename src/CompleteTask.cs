using UnityEngine;

/// <summary>
/// Popups for buying completion of one task of the current level for a fixed coin price.
/// </summary>
public class CompleteTask : MonoBehaviour {

	public GameObject popup;
	public GameObject insufficientCoins;
	public GameObject BuyNowWhatYouNeedPopUp;
	public GameObject missions;
	public GameObject InAppMenuParent;
	public ShowMission showMission;
	/// <summary>
	/// Price in coins of completing one task, checked against and taken from the currency_coin
	/// balance.
	/// </summary>
	private int cost = 5000;
	public ShowTop showTop;

	/// <summary>
	/// 1-based task number remembered by Buy for the later Confirm.
	/// </summary>
	private int taskNumber;
	// Update is called once per frame
	void Update () {
		// The back key closes the purchase popup.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Cancel();
		}	
	}
	/// <summary>
	/// task is 1-based (1 to 3). Already finished tasks open no popup, so coins can't be spent on
	/// them.
	/// </summary>
	public void Buy(int task){
		//check if its not finished
		if(AllMissions.currentMission.GetFinished()[task - 1] == false){
			popup.SetActive(true);
			taskNumber = task;
		}
	}
	/// <summary>
	/// Relies on taskNumber from the preceding Buy.
	/// </summary>
	public void Confirm(){
		popup.SetActive(false);
		//check if player has enough cash, if yes finish the task, if not show the insufficient coins popup

		if(Soomla.Store.StoreInventory.GetItemBalance("currency_coin") >= cost){
			// Coins are taken before the task is finished, and the UI is refreshed at once to show
			// the tick.
			Soomla.Store.StoreInventory.TakeItem("currency_coin", cost);
			AllMissions.currentMission.FinishTask(taskNumber); 
			showMission.Refresh();
		}else{
			insufficientCoins.SetActive(true);
		}
	}

	public void Cancel(){
		popup.SetActive(false);
	}

	/// <summary>
	/// Sends the player from the missions screen to the in-app purchase menu so they can get more
	/// coins.
	/// </summary>
	public void HideInsufficientCoins(){
		insufficientCoins.SetActive(false);
		BuyNowWhatYouNeedPopUp.SetActive(true);
		missions.SetActive(false);
		InAppMenuParent.SetActive(true);
		showTop.SetPosition();
		
		MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.InnAppmenu;
	}
}
