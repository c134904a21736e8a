using UnityEngine;

public class VanDerGraafAudio : MonoBehaviour
{
	public AudioClip circuitSound;
	public AudioClip longScream;
	
	void Start ()
	{
		// Both clips start together on scene load.
		audio.PlayOneShot(circuitSound);
		audio.PlayOneShot(longScream);
	}
	
	void Update ()
	{
	}
}
