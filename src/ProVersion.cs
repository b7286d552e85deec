using UnityEngine;
using Soomla.Store;

public class ProVersion : MonoBehaviour {

	public static bool isPro = false; 

	//wielkosc bonusa do przyznania graczowi - parametry ustawiane z poziomu inspektora
	public int coinsNumber;
	public int gemsNumber;


	//jesli chcesz by gracz dostal wszystkie rzeczy odblokuj ta opcje
	public bool enablePro;

	void Awake(){
		// The static flag is set in Awake, so Start methods read the inspector value.
		isPro = enablePro;
	}

	void Start () {

		if(isPro){

			int ProBonusGiven = PlayerPrefs.GetInt ("WasProBonusGiven",0);

            //sprawdza czy bonus uzytkownikowi byl daawany, jesli nie daj bonus, jesli byl nic nie przyznaje
			if(ProBonusGiven==0){
				GiveBonus ();
				PlayerPrefs.SetInt ("WasProBonusGiven", 1);
			}
		}


		}

	void GiveBonus(){

        try
        {
            StoreInventory.GiveItem("currency_coin", coinsNumber);
            StoreInventory.GiveItem("currency_gem", gemsNumber);
        }
        catch (System.Exception)
        {
            Debug.Log("Problem with pro bonus");
        }
        


	}
		
	void Update () {
	
	}
}
