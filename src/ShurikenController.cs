using UnityEngine;

/// <summary>
/// The thrown shuriken: flies ahead and breaks the barrel or pot it meets.
/// </summary>
public class ShurikenController : MonoBehaviour {

	// Where a shuriken last broke a barrel or a pot; GameController puts the debris there.
	public static Vector3 brokenBarrrel;
	public static Vector3 brokenPot;

	// Faster than the player runs; gone after lifeTime seconds.
	public float speed = 60f;
	public float lifeTime = 3f;

	void Start () {
		Destroy (gameObject, lifeTime);
	}

	// Update is called once per frame
	void Update () {
		transform.position += new Vector3 (0f, 0f, speed * Time.deltaTime);
	}

	void OnTriggerEnter (Collider other) {
		switch (other.tag) {
		case "Barrel":
			brokenBarrrel = other.transform.position;
			GameController.Static.GenerateBrokenBarrel ();
			break;
		case "Pot":
			brokenPot = other.transform.position;
			GameController.Static.GenerateBrokenPots ();
			break;
		default:
			return;
		}
		Destroy (other.gameObject);
		Destroy (gameObject);
	}
}
