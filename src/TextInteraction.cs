/*
 * Makes a scene label clickable for a description: hovering turns it red and leaving turns it
 * black, and a click writes a sentence into the shared description text. Each label object carries
 * its own copy, so the sentence is chosen by the object's name. Awake also collects the four
 * action labels so they can be blanked and hidden, or shown again, as a group.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextInteraction : MonoBehaviour
{
	private Text descrText;
	private Text action1Text;
	private Text action2Text;
	private Text action3Text;
	private Text action4Text;
	private Text currentObjectText;
	
	/// <summary>
	/// Needs an object tagged DescriptionText and objects named Action1Text to Action4Text to be
	/// active; if one is missing, Find returns null and the GetComponent call after it throws.
	/// </summary>
	private void Awake ()
	{
		currentObjectText  = GetComponent<Text> ();

		GameObject descrTextObject = GameObject.FindGameObjectWithTag ("DescriptionText");
		descrText = descrTextObject.GetComponent<Text> ();

		GameObject action1TextObject = GameObject.Find ("Action1Text");
		action1Text = action1TextObject.GetComponent<Text> ();

		GameObject action2TextObject = GameObject.Find ("Action2Text");
		action2Text = action2TextObject.GetComponent<Text> ();

		GameObject action3TextObject = GameObject.Find ("Action3Text");
		action3Text = action3TextObject.GetComponent<Text> ();

		GameObject action4TextObject = GameObject.Find ("Action4Text");
		action4Text = action4TextObject.GetComponent<Text> ();
	}
	

	void Update ()
	{
	}
	

	
	void OnMouseEnter ()
	{
		currentObjectText.color = Color.red;
	}
	
	void OnMouseExit ()
	{
		currentObjectText.color = Color.black;
	}
	
	/// <summary>
	/// Clears the text before hiding, so labels shown again later stay blank until a trigger writes
	/// a caption.
	/// </summary>
	private void DisableActions ()
	{
		action1Text.text = System.String.Empty;
		action2Text.text = System.String.Empty;
		action3Text.text = System.String.Empty;
		action4Text.text = System.String.Empty;
		
		action1Text.enabled = false;
		action2Text.enabled = false;
		action3Text.enabled = false;
		action4Text.enabled = false;
	}
	
	/// <summary>
	/// Only shows the labels; it restores no text.
	/// </summary>
	private void EnableActions ()
	{		
		action1Text.enabled = true;
		action2Text.enabled = true;
		action3Text.enabled = true;
		action4Text.enabled = true;
	}
	
	/// <summary>
	/// Matches the game object's exact name, so a renamed label object matches no branch, and a
	/// name not listed leaves the description unchanged.
	/// </summary>
	void OnMouseDown ()
	{
		if (name == "CageText")
		{
			descrText.text = "The cage is made of metal bars, surrounding you from all sides. On the front is a sliding latch which shuts the front of the cage. You can just about manage to squeeze your head through the bars.";

		} else if (name == "CageLatchText") {

			descrText.text = "It would be a simple matter to poke your head out and unlock the cage.";

		} else if (name == "DissectionTableText") {

			descrText.text =  "The table is caked in dried blood from the rotting, disected birds that litter the table. A stale bloody handprint can be made out in the corner.";

		} else if (name == "MirrorText") {

				descrText.text = "Look at you, you handsome bird, you.";

		} else if (name == "OpenGlassDoorText") {
		
				descrText.text = "Someone seems to have left the door open. Isn't that nice?";

		} else if (name == "ComputerChairText") {
			
				descrText.text = "A nice comfy chair, you could probably hop onto it.";

		} else if (name == "ComputerText") {
				
			descrText.text = "It's an old computer. You can probably reach it from the chair.";

		} else if (name == "VialCentrifugeText") {
		
			descrText.text = "A device which is used by scientists when they want to seperate substances, or make a very small milkshake.";

		} else if (name == "CabinetText") {

			descrText.text = "It's full of vials of liquids of many shapes and colours.";

		} else if (name == "LabCoatText") {
		
			descrText.text = "The lab coat is pinned to the table by a large *cardboard* box. The end of the lab coat is dangling just above the ground.";

		} else if (name == "CardboardBoxText") {
		
			descrText.text = "A box just a little larger than yourself. Light enough to push around and strong enough to stand on.";

		} else if (name == "BoxOfToolsText") {

			descrText.text = "Inside the box is a bunch of tools, maybe they could be useful?";

		} else if (name == "OtherBoxesText") {

			descrText.text = "They're full of... paper... books... and some sort of sandwich. It smells funny, best to leave it alone.";

		} else if (name == "VanDerGraphText") {

			// This sentence stays the same after the generator has been turned on.
			descrText.text = "A van-de-graaf generator, it produces static electricity. It's turned off at the moment";

		} else if (name == "SinkAndTapText") {

			// Likewise unchanged once the tap has filled the sink.
			descrText.text = "An empty sink with a tap, the sink is big enough to have a bath in.";

		} else if (name == "LargeBoxOfGlasswareText") {

			descrText.text = "The box is full of all sort of lab glassware, you can see beakers, syringes, pipettes... nothing really useful there.";

		} else if (name == "GarbageChuteText") {

			descrText.text = "Ugh, it smells of rotting...stuff.";


		} else if (name == "ElectronicDoorText") {

			descrText.text = "A large imposing door blocks our way. Made of thick steel, you won't be getting through that in a hurry. There is a handle but you are too short to grap it.";


		} else if (name == "ElectronicCardReaderText") {

			descrText.text = "A flimsy platic card reader, it says 'high voltage' underneath. it's too high to fiddle with, and probably dangerous as well.";

		} else if (name == "DissectionToolsText") {

			descrText.text = "The tools are strangly clean and shiny. Someone seems to have taken a lot of time to clean them. Pity they didn't clean the table as well.";
		}
	}
}
