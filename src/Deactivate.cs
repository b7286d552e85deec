/*
 * Sequences two Animators from Start: the starting-bonuses panel fades in after 0.1 s, then at
 * time seconds it fades out while the in-game power-ups panel is shown.
 */
using UnityEngine;

public class Deactivate : MonoBehaviour {
    public Animator showInGamePowerUpsPanel;
    public Animator showStartingBonuses;
    public float time;
	// Use this for initialization
	void Start () {
        
        Invoke("Activate", 0.1f);
        Invoke("deactivate", time);
	}
	
    public void deactivate(){
        showInGamePowerUpsPanel.SetTrigger("ShowInGamePowerUpsPanel");
        showStartingBonuses.SetTrigger("FadeOut");
    }

    public void Activate()
    {
        showStartingBonuses.SetTrigger("FadeIn");
    }
}
