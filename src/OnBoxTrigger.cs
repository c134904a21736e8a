/*
 * Handles the player standing on the box. On entry it offers Drop Box if the box is held, or Grab
 * Box once the coat has fallen. It then turns off the four table colliders and turns on the card
 * reader trigger. On exit it reverses both sets, so the enable and disable lists must stay
 * mirrored or a collider is left in the wrong state after the player steps off.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnBoxTrigger : MonoBehaviour
{
	private BoxCollider2D topTableCollider;
	private BoxCollider2D dissectionTableColliderTop;
	private BoxCollider2D dissectionTableColliderBottom;
	private BoxCollider2D dissectionTableColliderRight;
	private BoxCollider2D cardReaderCollider;

	private Text action1Text;
	private Action1 action1Script;
	
	private void Awake ()
	{
		GameObject topTableColliderObject = GameObject.Find ("TopTableCollider");
		GameObject dissectionTableColliderTopObject = GameObject.Find ("DissectionTableColliderTop");
		GameObject dissectionTableColliderBottomObject = GameObject.Find ("DissectionTableColliderBottom");
		GameObject dissectionTableColliderRightObject = GameObject.Find ("DissectionTableColliderRight");
		GameObject cardReaderColliderObject = GameObject.Find ("CardReaderTrigger");

		topTableCollider = topTableColliderObject.GetComponent<BoxCollider2D>();
		dissectionTableColliderTop = dissectionTableColliderTopObject.GetComponent<BoxCollider2D>();
		dissectionTableColliderBottom = dissectionTableColliderBottomObject.GetComponent<BoxCollider2D>();
		dissectionTableColliderRight = dissectionTableColliderRightObject.GetComponent<BoxCollider2D>();
		cardReaderCollider = cardReaderColliderObject.GetComponent<BoxCollider2D>();

		GameObject action1 = GameObject.Find ("Action1Text");
		action1Text = action1.GetComponent<Text> ();
		
		action1Script = action1.GetComponent<Action1> ();

		// Off from the start, so the card reader trigger only reacts while the player is on the
		// box.
		cardReaderCollider.enabled = false;
	}



	
	void Update ()
	{
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {

			// When the box is free and the coat is still up, neither caption is written and the
			// label keeps whatever it showed.
			if(action1Script.boxGrabbed)
			{
				action1Text.text = "Drop Box";
				
			} else if (action1Script.coatOnTheFloor) {

				action1Text.text = "Grab Box";
			} 
			
			topTableCollider.enabled = false;
			dissectionTableColliderTop.enabled = false;
			dissectionTableColliderBottom.enabled = false;
			dissectionTableColliderRight.enabled = false;
			cardReaderCollider.enabled = true;

		}
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {

			// A held box keeps its Drop Box caption after the player leaves.
			if(!action1Script.boxGrabbed)
			{
			action1Text.text = System.String.Empty;
			}

			topTableCollider.enabled = true;
			dissectionTableColliderTop.enabled = true;
			dissectionTableColliderBottom.enabled = true;
			dissectionTableColliderRight.enabled = true;
			cardReaderCollider.enabled = false;
		}
	}


}
