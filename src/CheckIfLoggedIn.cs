/*
 * Opens the chosen Facebook panel once per scene, as soon as Facebook is initialised and logged in
 * outside game mode; Start tries immediately and Update keeps polling until it succeeds.
 */
using UnityEngine;
using Facebook.Unity;

public class CheckIfLoggedIn : MonoBehaviour
{
    public GameObject container;
    FBHandler.FBHolder holder;

    public static bool wasLoaded = false;
    static int launchTimes = 0;
    void Start()
    {
        launchTimes++;
        // The static flag is cleared on each Start so a reloaded scene can load the panel again.
        wasLoaded = false;
        holder = container.GetComponent<FBHandler.FBHolder>();
        if (!holder.isInGameMode && holder.isFBInitialized && launchTimes > 0 && FB.IsLoggedIn && !wasLoaded)
        {
            holder.LoadChosenPanel();
            wasLoaded = true;
        }
    }
    void Update()
    {
        if (!wasLoaded && !holder.isInGameMode && holder.isFBInitialized && launchTimes > 0 && FB.IsLoggedIn)
        {
            holder.LoadChosenPanel();
            wasLoaded = true;
        }
    }
}
