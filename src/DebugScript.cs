/*
 * Start-time debug switches: one wipes every PlayerPrefs key, including saved dates and challenge
 * progress, the other adds 9,999,999 coins through TotalCoins.
 */
using UnityEngine;

public class DebugScript : MonoBehaviour
{
    public bool resetPlayerPrefs;
    public bool freeShopping;

    void Start()
    {

        if (resetPlayerPrefs)
        {
            PlayerPrefs.DeleteAll();

        }
        if (freeShopping)
        {
            TotalCoins.Static.UpdateCoins();
            TotalCoins.Static.AddCoins(9999999);
            TotalCoins.Static.UpdateCoins();
        }
    }
}
