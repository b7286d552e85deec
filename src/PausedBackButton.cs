using UnityEngine;

/// <summary>
/// Escape, which is also the Android back key, resumes the game while this pause object is active.
/// </summary>
public class PausedBackButton : MonoBehaviour {
    public Ace_IngameUiControl inGameUIControl;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // GetKey is true on every frame the key is held, so Resume may be sent several times.
        if (Input.GetKey(KeyCode.Escape))
        {
            inGameUIControl.OnButtonClick("Resume");
        }
	}
}
