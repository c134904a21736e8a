/*
 * Sets the generator captions on entry. While the generator is off it offers Touch and Turn It On;
 * once it is on it offers Push Into Sink if the sink is full, otherwise Touch. Leaving clears both
 * action labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class VanDerGraafTrigger : MonoBehaviour
{
	private Text action1Text;
	private bool turnedOn;
	private Action1 action1Script;
	private Text action2Text;
	private void Awake ()
	{
		
		GameObject action1 = GameObject.Find ("Action1Text");
		action1Text = action1.GetComponent<Text> ();

		GameObject action2 = GameObject.Find ("Action2Text");
		action2Text = action2.GetComponent<Text> ();
		
		action1Script = action1.GetComponent<Action1> ();
	}
	
	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			
			// Flags are read only on entry, so after turning the generator on from inside, the
			// label still reads Touch, which now loads a death scene, until the player leaves and
			// comes back.
			if(!action1Script.vanDerTurnedOn)
			{
				action1Text.text = "Touch";
				action2Text.text = "Turn It On";
				
			} else {
				
				// The push needs both the generator on and the sink full, and the two can be done
				// in either order.
				if(action1Script.sinkFull)
				{
					action1Text.text = "Touch";
					action1Text.text = "Push Into Sink";
				} else {
					action1Text.text = "Touch";
				}
			}
		}
		
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			action1Text.text = System.String.Empty;
			action2Text.text = System.String.Empty;
		}
	}

}
