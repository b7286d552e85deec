using UnityEngine;

public class ShurikenController : MonoBehaviour {

	// Where a shuriken last broke a barrel or a pot; GameController puts the debris there.
	public static Vector3 brokenBarrrel;
	public static Vector3 brokenPot;
}
