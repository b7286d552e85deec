using UnityEngine;

namespace FBHandler
{
    /// <summary>
    /// Holds the panels of the Facebook scene and shows the one chosen by FacebookManager.action.
    /// </summary>
    public class FBHolder : MonoBehaviour
    {
        public static bool canShare;
        public static bool wasFBInitialized;

        public bool isInGameMode;
        public bool isFBInitialized;

        /// <summary>
        /// One panel per FacebookAction, in the enum's order.
        /// </summary>
        public GameObject[] panels;

        void Start()
        {
            // No SDK is initialised here, so the holder is ready at once.
            isFBInitialized = true;
            wasFBInitialized = true;
        }

        public void LoadChosenPanel()
        {
            panels[(int)FacebookManager.action].SetActive(true);
        }
    }
}
