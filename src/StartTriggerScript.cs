/*
 * Turns the top table collider back on each time the player enters this trigger, undoing
 * ColliderControl's start-up disable and OnBoxTrigger's disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartTriggerScript : MonoBehaviour
{	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			
			// The collider is looked up again on every entry rather than cached.
			GameObject topTableColliderObject = GameObject.Find ("TopTableCollider");
			BoxCollider2D topTableCollider = topTableColliderObject.GetComponent<BoxCollider2D>();
			topTableCollider.enabled = true;
		}
		
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
	}
}
