/*
 * Handles clicks on the second action label: when it reads Turn It On, it plays the generator
 * sound and sets vanDerTurnedOn on the Action1 component, which makes Touch deadly and lets the
 * push become available.
 */
using UnityEngine;
using UnityEngine.UI;

public class Action2 : MonoBehaviour
{
	private Text text;
	public AudioClip vanDerGraafSound;

	void Start ()
	{
	}

	private Action1 action1Script;

	private void Update ()
	{
	}

	private void Awake ()
	{
		text = GetComponent<Text> ();

		GameObject action1 = GameObject.Find ("Action1Text");
		action1Script = action1.GetComponent<Action1> ();
	}

	void OnMouseEnter ()
	{
		text.color = Color.red;
	}

	void OnMouseExit ()
	{
		text.color = Color.black;
	}

	void OnMouseDown ()
	{
		if (text.text == "Turn It On") {

			audio.PlayOneShot (vanDerGraafSound);

			action1Script.vanDerTurnedOn = true;
		}
	}



}
