/*
 * Plays the win clip and the victory clip together as one-shots when the scene starts.
 */
using UnityEngine;

public class WinSounds : MonoBehaviour {
	public AudioClip winSound;
	public AudioClip victorySound;
	
	void Start () {
		audio.PlayOneShot(winSound);
		audio.PlayOneShot(victorySound);
	}

	void Update () {
	}
}
