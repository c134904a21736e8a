/*
 * While the player is in this trigger, offers Look Inside until the toolbox is opened, then Grab
 * Screwdriver until it is taken, and clears the first action label on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoxOfToolsTriggerScript : MonoBehaviour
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
			
			if(!action1Script.boxToolsOpened)
			{
				action1Text.text = "Look Inside";
				
			} else {

				// Once the screwdriver is held, entering leaves the caption unchanged.
				if(!action1Script.screwdriverInHand)
				{
					action1Text.text = "Grab Screwdriver";
				}
			}
		}
		
	}


	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			action1Text.text = System.String.Empty;
		}
	}


}
