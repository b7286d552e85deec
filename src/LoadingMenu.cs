using UnityEngine;

public class LoadingMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {

		loadGameplayScene ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void loadGameplayScene()
	{
		// Loads the scene named "gameplay" without blocking this loading screen.
		Application.LoadLevelAsync ("gameplay");
	
	}
		
}
