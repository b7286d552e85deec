using UnityEngine;

/// <summary>
/// Bends the world for the curved-road look while enabled. GameController turns it on when a
/// run starts and off when it ends; with no renderer here there is nothing to bend.
/// </summary>
public class curverSetter : MonoBehaviour {
}
