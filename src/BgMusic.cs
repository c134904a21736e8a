/*
 * Keeps this object, and any music it plays, alive across scene loads.
 */
using UnityEngine;

public class BgMusic : MonoBehaviour {


	void Start () {
		DontDestroyOnLoad(gameObject);
	}

	void Update () {
	
	}
}
