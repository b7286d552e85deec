/// <summary>
/// Which menu screen is showing; LogoController and InAppSlidingMenager read it.
/// </summary>
public static class MainMenuScreens
{
    public enum MenuScreens { mainMenu, InnAppmenu, playerSelectionMenu }

    public static MenuScreens currentScreen;
}
