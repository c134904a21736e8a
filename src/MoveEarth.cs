/*
 * Slides its object left at half a unit per second, independent of frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveEarth : MonoBehaviour {

	void Start () {
	
	}
	

    void Update() {
		transform.Translate(-Vector3.right * 0.5f * Time.deltaTime);
   	}
}
