/*
 * Offers Pull Down Coat on entry until the coat has fallen; on exit it clears the label unless the
 * box is held, so a held box keeps its Drop Box caption.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabCoatTrigger : MonoBehaviour
{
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
		if (other.CompareTag ("Player") && !action1Script.coatOnTheFloor) {
			action1Text.text = "Pull Down Coat";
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
