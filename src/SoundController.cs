using UnityEngine;

public class SoundController : MonoBehaviour {

	public static SoundController Static;
	public AudioSource bgSound;
	// Each sound is found by the name of its GameObject.
	public AudioSource[] sounds;

	void Awake () {
		Static = this;
	}

	public void playSoundFromName (string soundName) {
		foreach (AudioSource sound in sounds) {
			if (sound.gameObject.name == soundName) {
				sound.Play ();
				return;
			}
		}
	}
}
