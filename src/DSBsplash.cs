/*
 * Splash timing: after 2 s the image fades almost fully out over 1 s, and 0.4 s after the fade
 * ends the achievement holder is activated, 3.4 s from Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class DSBsplash : MonoBehaviour
{
    public GameObject achievementHolder;
    public Image beltelioSplash;
	void Start ()
    {
        Invoke("Hide", 2f);
	}
	
	void Update ()
    {
	
	}

    public void Hide()
    {
        beltelioSplash.CrossFadeAlpha(0.0001f, 1f, false);
        Invoke("Load", 1.4f);
    }

    void Load()
    {
        achievementHolder.SetActive(true);
    }
}
