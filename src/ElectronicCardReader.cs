/*
 * Offers Dislodge only when the player enters holding the screwdriver and not the box, and clears
 * the first action label on exit unless the box is held, which keeps a Drop Box caption.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElectronicCardReader : MonoBehaviour
{
	private Text descrText;
	private Text action1Text;
	private Action1 action1Script;
	
	private void Awake ()
	{
		
		GameObject action1 = GameObject.Find ("Action1Text");
		action1Text = action1.GetComponent<Text> ();
		
		action1Script = action1.GetComponent<Action1> ();
	}
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player") && !action1Script.boxGrabbed && action1Script.screwdriverInHand) {
			action1Text.text = "Dislodge";
		}
		
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player") && !action1Script.boxGrabbed)
		{
			action1Text.text = System.String.Empty;
		}
	}



}
