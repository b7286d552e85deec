using UnityEngine;
using Soomla.Store;

/// <summary>
/// Hands the store catalogue to the store. Sits beside StartAnalytics and runs first in each scene,
/// so the balances can be read from any Start.
/// </summary>
public class StartStore : MonoBehaviour {

	void Awake () {
		SoomlaStore.Initialize(new NinjaRunnerhAssets());
	}
}
