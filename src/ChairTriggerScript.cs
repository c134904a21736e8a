/*
 * At the chair, offers Turn On until the computer is on, then Check Emails unless the box is held.
 * Leaving clears the label only when the box is not held, so a Drop Box caption survives.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChairTriggerScript : MonoBehaviour
{
	private Text action1Text;
	private bool turnedOn;
	private Action1 action1Script;

	private void Awake ()
	{

		GameObject action1 = GameObject.Find ("Action1Text");
		action1Text = action1.GetComponent<Text> ();
		
		action1Script = action1.GetComponent<Action1> ();
	}
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
		
			if(!action1Script.computerTurnedOn)
			{
				action1Text.text = "Turn On";

			} else {

				if(!action1Script.boxGrabbed)
				{
					action1Text.text = "Check Emails";
				}
			}
		}

	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player") && !action1Script.boxGrabbed) {
			action1Text.text = System.String.Empty;
		}
	}
}
