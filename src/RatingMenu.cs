/*
 * Rating prompt buttons: both mark "Rated" in PlayerPrefs, grant coins and show a panel; the yes
 * path pays three times basicAward, so 100 becomes 300.
 */
using UnityEngine;

public class RatingMenu : MonoBehaviour {
    public GameObject uniRateManager;
    public GameObject yesAwardPanel;
    public GameObject noAwardPanel;
    public int basicAward;


    public void onNoButton()
    {
        TotalCoins.Static.AddCoinsWithoutUpdating(basicAward);
        PlayerPrefs.SetInt("Rated", 1);
        noAwardPanel.SetActive(true);
    }

    public void onYesButton()
    {
        UniRate link = uniRateManager.GetComponent<UniRate>();
        // When uniRateManager lacks a UniRate component, the rating request is skipped but the
        // triple award is still given.
        if (link != null)
        {
            link.rateAtGameEnd();
            Debug.Log("W trakcie oceny");

        }
        Debug.Log("RATEDRATEDRATEDRATEDRATEDRATED");
        TotalCoins.Static.AddCoinsWithoutUpdating(basicAward*3);
        yesAwardPanel.SetActive(true);
        PlayerPrefs.SetInt("Rated", 1);
    }
}
