/*
 * Loads the win scene as soon as an object tagged Player enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreedomScript : MonoBehaviour {

	void Start () {
	}
	

	void Update () {
	
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			Application.LoadLevel("WinScene");
		}
	}

}
