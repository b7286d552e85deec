using UnityEngine;

/// <summary>
/// Holds a reference set in the inspector. Start and Update are empty.
/// </summary>
public class ShowRate : MonoBehaviour {

    public GameObject uniRateManager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
