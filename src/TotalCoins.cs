using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

/// <summary>
/// Shows the store's coin balance. The text changes only through UpdateCoins.
/// </summary>
public class TotalCoins : MonoBehaviour {

	public static TotalCoins Static;

	public Text coinsText;

	void Awake () {
		Static = this;
	}

	void Start () {
		UpdateCoins();
	}

	public void UpdateCoins(){
		coinsText.text = StoreInventory.GetItemBalance("currency_coin").ToString();
	}

	public void AddCoins(int n){
		StoreInventory.GiveItem("currency_coin", n);
		UpdateCoins();
	}

	/// <summary>
	/// Gives the coins but leaves the shown number as it was until the next UpdateCoins.
	/// </summary>
	public void AddCoinsWithoutUpdating(int n){
		StoreInventory.GiveItem("currency_coin", n);
	}
}
