using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class NoMoreEnergyHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void RefillEnergy()
    {
        
    }
}
