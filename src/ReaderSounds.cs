/*
 * Plays the scream and the second clip together as overlapping one-shots when the scene starts.
 */
using UnityEngine;

public class ReaderSounds : MonoBehaviour {
	public AudioClip shortScream;
	public AudioClip anotherSound;
	
	void Start () {
		audio.PlayOneShot(shortScream);
		audio.PlayOneShot(anotherSound);
	}

	void Update () {
	}
}
