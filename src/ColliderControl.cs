/*
 * Turns the top table collider off at start; StartTriggerScript turns it back on and OnBoxTrigger
 * toggles it afterwards.
 */
using UnityEngine;

public class ColliderControl : MonoBehaviour {

	private BoxCollider2D topTableCollider;

	void Start () {
		GameObject topTableColliderObject = GameObject.Find ("TopTableCollider");
		topTableCollider = topTableColliderObject.GetComponent<BoxCollider2D>();
		topTableCollider.enabled = false;
	}
	

	void Update () {
	
	}
}
