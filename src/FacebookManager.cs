/*
 * Resets the shared Facebook-initialised flag on Awake and loads scene build index 2
 * asynchronously on request.
 */
using UnityEngine;

public class FacebookManager : MonoBehaviour
{
    public static FacebookAction action;

   void Awake()
    {
        FBHandler.FBHolder.wasFBInitialized = false;
    }

   public void LoadFacebookScene()
   {
        Application.LoadLevelAsync(2);
   }
}
