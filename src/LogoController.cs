/*
 * Each frame hides the logo on the player-selection screen and shows it elsewhere; totalCoins is
 * switched on when the main menu shows but is not switched off here.
 */
using UnityEngine;

public class LogoController : MonoBehaviour
{
    public GameObject logo;
    public GameObject totalCoins;

    void Update()
    {
        if (MainMenuScreens.currentScreen == MainMenuScreens.MenuScreens.playerSelectionMenu)
        {
            logo.SetActive(false);
        }
        else
        {
            logo.SetActive(true);
        }

        if (MainMenuScreens.currentScreen == MainMenuScreens.MenuScreens.mainMenu)
        {
            totalCoins.SetActive(true);
        }
    }
}
