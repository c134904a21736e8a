/*
 * Plays the falling sound and the scream together as overlapping one-shots when the scene starts.
 */
using UnityEngine;

public class GarbacheChuteAudio : MonoBehaviour {
	public AudioClip fallingDownSound;
	public AudioClip fallingDownScream;

	void Start () {
		audio.PlayOneShot(fallingDownSound);
		audio.PlayOneShot(fallingDownScream);
	}

	void Update () {
	}
}
