/*
 * Renames its game object to Close when the object wakes.
 */
using UnityEngine;

public class ButtonName : MonoBehaviour {


	void Awake ()
	{
		name = "Close";

	}

	void Update ()
	{
	}
}
