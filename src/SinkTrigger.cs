/*
 * Offers Open Tap on entry until the sink is full. Unlike the other triggers, it clears the first
 * action label on every exit, even while the box is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class SinkTrigger : MonoBehaviour
{
	private Text action1Text;
	private Action1 action1Script;
	
	void Start ()
	{
		GameObject action1 = GameObject.Find ("Action1Text");
		action1Text = action1.GetComponent<Text> ();
		
		action1Script = action1.GetComponent<Action1> ();
	}
	

	void Update ()
	{
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player") && !action1Script.sinkFull) {
			action1Text.text = "Open Tap";
		}
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			action1Text.text = System.String.Empty;
		}
	}
}
