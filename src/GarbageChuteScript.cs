/*
 * Shows Climb Into Chute on the first action label while the player is in this trigger and clears
 * it on exit; clicking that caption makes Action1 load a death scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarbageChuteScript : MonoBehaviour
{
	private Text action1Text;
	
	void Start ()
	{
		GameObject action1 = GameObject.Find ("Action1Text");
		action1Text = action1.GetComponent<Text> ();
	}
	

	void Update ()
	{
	}

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			action1Text.text = "Climb Into Chute";
		}
	}
	
	public void OnTriggerExit2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			action1Text.text = System.String.Empty;
		}
	}
}
