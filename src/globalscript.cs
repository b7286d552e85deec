/*
 * Keeps this object, the player container and the start position alive across scene loads.
 */
using UnityEngine;

public class globalscript : MonoBehaviour
{
    public GameObject playerContainer;
    public Transform startPositionInGame;
    void Awake()
    {
        DontDestroyOnLoad(this);
        DontDestroyOnLoad(playerContainer);
        DontDestroyOnLoad(startPositionInGame);
    }
}
