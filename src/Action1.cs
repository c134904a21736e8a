/*
 * Holds the puzzle state for the room and carries out whatever action the first action label shows
 * when that label is clicked. Trigger scripts write a caption into this component's Text and read
 * its public flags. OnMouseDown matches the caption against fixed strings, then changes scene
 * objects, sets flags, plays a sound, and usually rewrites or clears the caption. Awake hides
 * objects that appear later, such as the open cage door, email panel, fallen generator, open door
 * and exit trigger. They must be active at load, because GameObject.Find only finds active
 * objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Action1 : MonoBehaviour
{
	private Text text;
	private GameObject emailPanelObject;
	private GameObject cageObject;
	private RectTransform emailPanelPosition;

	public bool computerTurnedOn { get; set; }
	public bool coatOnTheFloor { get; set; }
	public bool boxToolsOpened { get; set; }
	public bool screwdriverInHand { get; set; }
	public bool sinkFull { get; set; }
	public bool boxGrabbed { get; set; }
	public bool vanDerTurnedOn { get; set; }
	public bool pushedIntoSink { get; set; }

	public Sprite quarterSink;
	public Sprite halfSink;

	public AudioClip runningWaterSound;
	public AudioClip cageSmashSound;
	public AudioClip computerOnSound;
	public AudioClip doorOpenSound;
	public AudioClip boxFallingSound;
	public AudioClip zapSound;

	private GameObject toolBoxOpen;
	private GameObject toolBoxClosed;
	private GameObject screwdriver;

	private Text descrText;

	private GameObject vanDerGraaf;
	private GameObject electricDoor;

	private GameObject vanDerGraffOnside;
	private GameObject openElectricDoor;

	private GameObject freedom;
	
	private void Awake ()
	{
		computerTurnedOn = false;
		coatOnTheFloor = false;
		boxToolsOpened = false;
		screwdriverInHand = false;
		sinkFull = false;
		boxGrabbed = false;
		vanDerTurnedOn = false;
		pushedIntoSink = false;

		text = GetComponent<Text> ();
		// Starting caption, so the first click on this label opens the cage.
		text.text = "Undo Latch";

		cageObject = GameObject.Find ("CageDoor");
		// Stays hidden until the latch is undone in OnMouseDown.
		cageObject.SetActive(false);

		GameObject descrTextObject = GameObject.FindGameObjectWithTag ("DescriptionText");
		descrText = descrTextObject.GetComponent<Text> ();

		emailPanelObject = GameObject.Find ("EmailMessagePanel");
		emailPanelObject.SetActive (false);

		vanDerGraffOnside = GameObject.Find ("VanDerGraafOnSide");
		vanDerGraffOnside.SetActive (false);
		
		openElectricDoor = GameObject.Find ("OpenElectricDoor");
		openElectricDoor.SetActive (false);


		toolBoxOpen = GameObject.Find ("Toolbox_Open");
		toolBoxOpen.SetActive (false);

		toolBoxClosed = GameObject.Find ("Toolbox_Closed");
		toolBoxClosed.SetActive (true);

		screwdriver = GameObject.Find ("Screwdriver");
		screwdriver.SetActive (false);

		vanDerGraaf = GameObject.Find ("VanDerGraaf");
		electricDoor = GameObject.Find ("ElectricDoor");

		freedom = GameObject.Find ("FreedomTrigger");
		// The exit trigger stays inactive until the generator has been pushed into the sink.
		freedom.SetActive (false);
	}

	private void Update ()
	{
	}

	void OnMouseEnter ()
	{
		text.color = Color.red;
	}

	void OnMouseExit ()
	{
		text.color = Color.black;
	}

	/// <summary>
	/// Dispatches on the exact caption text, so captions written by trigger scripts must match
	/// these literals character for character; an empty caption matches no branch and a click does
	/// nothing.
	/// </summary>
	void OnMouseDown ()
	{
		if (text.text == "Undo Latch") {
			cageObject.SetActive(true);
			audio.PlayOneShot (cageSmashSound);

			GameObject cageColliderBottom = GameObject.Find("CageColliderBottom");
			BoxCollider2D cageColliderBottomCollider = cageColliderBottom.GetComponent<BoxCollider2D>();
			// The bottom cage collider is only turned off here, so it stays off for the rest of
			// the scene.
			cageColliderBottomCollider.enabled = false;

			// Clearing the caption makes further clicks do nothing until a trigger writes a new
			// one.
			text.text = System.String.Empty;

		} else if (text.text == "Turn On") {
			// The computer cannot be switched on while the box is held, and the caption is left as
			// it was.
			if(!boxGrabbed)
			{
				audio.PlayOneShot (computerOnSound);
				text.text = "Check Emails";
				computerTurnedOn = true;
			}

		} else if (text.text == "Check Emails") {
			emailPanelObject.SetActive(true);

		} else if (text.text == "Pull Down Coat") {
			audio.PlayOneShot(boxFallingSound);
			coatOnTheFloor = true;

			GameObject theBox = GameObject.Find("TheBox");
			// Moves the box down 1.6 units, then the coat down 1.2 units and turns it 64 degrees;
			// these offsets apply once per click, and LabCoatTrigger stops offering the caption
			// once coatOnTheFloor is set.
			theBox.transform.Translate(0, -1.6f, 0); 

			GameObject labCoat = GameObject.Find("LabCoat");
			labCoat.transform.Translate(0, -1.2f, 0);
			labCoat.transform.Rotate(0, 0, 64);

			text.text = "Grab Box";

		} else if (text.text == "Grab Box") {
			boxGrabbed = true;

			GameObject theBox = GameObject.Find("TheBox");
			GameObject boxLocation = GameObject.Find("BoxLocation");
			// Parenting the box to BoxLocation makes it move with that object until Drop Box
			// reparents it.
			theBox.transform.parent = boxLocation.transform;

			text.text = "Drop Box";

		} else if (text.text == "Drop Box") {
			boxGrabbed = false;
			GameObject theBox = GameObject.Find("TheBox");
			GameObject emptyParent = GameObject.Find("EmptyParent");
			// Setting transform.parent keeps the box's world position, so it is left where it was
			// carried; the caption is not changed here.
			theBox.transform.parent = emptyParent.transform;

		} else if (text.text == "Open Tap") {
			// sinkFull stops SinkTrigger offering the tap again and lets VanDerGraafTrigger offer
			// Push Into Sink.
			sinkFull = true;

			GameObject emptySink = GameObject.Find("EmptySink");
			audio.PlayOneShot(runningWaterSound);
			emptySink.GetComponent<SpriteRenderer>().sprite = halfSink;
			text.text = System.String.Empty;

		} else if (text.text == "Look Inside") {
			// The caption moves straight to the next step while the closed toolbox is swapped for
			// the open one with the screwdriver shown.
			text.text = "Grab Screwdriver";
			boxToolsOpened = true;
			toolBoxOpen.SetActive(true);
			screwdriver.SetActive(true);
			toolBoxClosed.SetActive (false);
		} else if (text.text == "Grab Screwdriver") {
			screwdriver.SetActive(false);
			// screwdriverInHand is the flag ElectronicCardReader needs before it offers Dislodge.
			screwdriverInHand = true;
			text.text = System.String.Empty;

		} else if (text.text == "Dislodge") {
			// Dislodge, Touch with the generator on, and Climb Into Chute each end the run by
			// loading a death scene.
			Application.LoadLevel("DeadScene3");

		} else if (text.text == "Touch") {
			// vanDerTurnedOn is only set by Action2 when its Turn It On caption is clicked.
			if(vanDerTurnedOn)
			{
				Application.LoadLevel("DeadScene2");

			} else {
				descrText.text = "It's off. Nothing happens.";
			}
		} else if (text.text == "Climb Into Chute") {
			Application.LoadLevel("DeadScene1");

		} else if (text.text == "Push Into Sink") {
			// The guard stops the swap from running twice and replaying the zap.
			if(!pushedIntoSink)
			{
				pushedIntoSink = true;
				audio.PlayOneShot(zapSound);

				vanDerGraaf.SetActive(false);
				electricDoor.SetActive(false);

				vanDerGraffOnside.SetActive(true);
				openElectricDoor.SetActive(true);

				// Activating the exit trigger is what lets FreedomScript load the win scene.
				freedom.SetActive(true);

			}
		}
	}

	private IEnumerator Wait (float waitTime)
	{
		yield return 100;
	}
}
