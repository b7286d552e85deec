using UnityEngine;

public class StartAnalytics : MonoBehaviour {
    public GoogleAnalyticsV4 googleAnalytics;
	// Use this for initialization
	void Start () {
        // The analytics component must be assigned in the Inspector, or Start throws.
        googleAnalytics.StartSession();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
