/*
 * Plays the game through Program.Command and checks what it changes: which objects are active,
 * label text and colour, collider flags, transforms, the loaded level and the sounds printed. The
 * constructor resets the shared statics and captures standard output before it starts the game.
 * The Label and ColliderOn helpers use GameObject.Find, which skips inactive objects, so calling
 * them on an inactive object throws. The tests check inactivity with Assert.Null on Find instead.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its state in statics.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the example does and plays it with the example's commands.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Collects everything the game prints, so AssertHeard can search it for sounds.
	/// </summary>
	private readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// Clears the objects left by earlier tests so that only StartScene's objects remain.
		// isPlaying is reset because quitting tests set it to false.
		GameObject.all.Clear ();
		Application.isPlaying = true;
		// Must come before Start so that the first level's output is captured.
		Console.SetOut (output);
		Program.Start ();
	}

	private static void Play (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}

	private static Text Label (string name)
	{
		return GameObject.Find (name).GetComponent<Text> ();
	}

	private static bool ColliderOn (string name)
	{
		return GameObject.Find (name).GetComponent<BoxCollider2D> ().enabled;
	}

	private void AssertHeard (params string[] clips)
	{
		foreach (string clip in clips)
			Assert.Contains ("sound: " + clip + Environment.NewLine, output.ToString ());
	}

	[Fact]
	public void MenuStartsTheLabKeepsTheMusicAndQuits ()
	{
		// Holds the same Music instance so the test can check that it stays in the list after the
		// LabScene load.
		GameObject music = GameObject.Find ("Music");
		Assert.NotNull (GameObject.Find ("Close"));
		// The test expects the exit button to answer to Close once the menu has started.
		Assert.Null (GameObject.Find ("ExitButton"));

		Play ("play LabScene");
		Assert.Equal ("Undo Latch", Label ("Action1Text").text);
		Assert.Contains (music, GameObject.all);

		// Dying loads DeadScene1, whose Menu handles the quit command.
		Play ("enter GarbageChuteTrigger", "click Action1Text", "quit");
		Assert.Contains (music, GameObject.all);
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void KeysWalkAndTurnTheBirdAndEscapeQuits ()
	{
		// 50 frames at speed 3 move the bird from x 0 to x 3.
		Play ("play LabScene", "hold D 1");
		Transform bird = GameObject.Find ("Player").transform;
		Assert.Equal (3f, bird.position.x, 3);
		Assert.Equal ("lookingRight", bird.GetComponent<SpriteRenderer> ().sprite.name);

		// 25 frames with A and W held take x from 3 to 1.5 and y from 0 to 1.5.
		Play ("hold A W 0.5");
		Assert.Equal (1.5f, bird.position.x, 3);
		Assert.Equal (1.5f, bird.position.y, 3);
		Assert.Equal ("lookingUp", bird.GetComponent<SpriteRenderer> ().sprite.name);

		// Escape quits during the first of the 5 frames, and the loop stops.
		Play ("hold Escape 0.1");
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void ClickingALabelDescribesItAndHoverColoursIt ()
	{
		Play ("play LabScene", "click CageText");
		Assert.StartsWith ("The cage is made of metal bars", Label ("DescriptionText").text);
		// Clicking also hovers, which turns the label red.
		Assert.Equal (Color.red, Label ("CageText").color);

		Play ("point Action1Text");
		// Pointing at another label sends OnMouseExit to the previous one, which turns it back to
		// black.
		Assert.Equal (Color.black, Label ("CageText").color);
		Assert.Equal (Color.red, Label ("Action1Text").color);

		Play ("point Action2Text");
		Assert.Equal (Color.black, Label ("Action1Text").color);
		Assert.Equal (Color.red, Label ("Action2Text").color);

		Play ("point CageText");
		Assert.Equal (Color.black, Label ("Action2Text").color);
	}

	[Fact]
	public void UndoLatchOpensTheCage ()
	{
		Play ("play LabScene");
		// The cage door is inactive after loading, so Find returns null.
		Assert.Null (GameObject.Find ("CageDoor"));

		Play ("click Action1Text");
		Assert.NotNull (GameObject.Find ("CageDoor"));
		Assert.False (ColliderOn ("CageColliderBottom"));
		AssertHeard ("cageSmashSound");
		Assert.Equal ("", Label ("Action1Text").text);
	}

	[Fact]
	public void ComputerTurnsOnAndShowsTheEmails ()
	{
		Play ("play LabScene", "enter ChairTrigger", "click Action1Text");
		AssertHeard ("computerOnSound");
		Assert.Equal ("Check Emails", Label ("Action1Text").text);
		Assert.Null (GameObject.Find ("EmailMessagePanel"));

		Play ("click Action1Text");
		Assert.NotNull (GameObject.Find ("EmailMessagePanel"));

		// Takes the coat, grabs the box, then goes back to the chair. While the box is carried,
		// the chair's action is replaced by Drop Box.
		Play ("leave ChairTrigger", "enter LabCoatTrigger", "click Action1Text", "enter TheBox", "click Action1Text",
			"enter ChairTrigger", "leave ChairTrigger");
		Assert.Equal ("Drop Box", Label ("Action1Text").text);
	}

	[Fact]
	public void CoatDropsTheBoxWhichRidesWithTheBirdAndSwapsTheColliders ()
	{
		Play ("play LabScene");
		Assert.False (ColliderOn ("TopTableCollider"));
		Play ("enter StartTrigger");
		Assert.True (ColliderOn ("TopTableCollider"));

		Play ("enter LabCoatTrigger", "click Action1Text");
		Transform box = GameObject.Find ("TheBox").transform;
		Transform coat = GameObject.Find ("LabCoat").transform;
		// Clicking the coat moves the box down to -1.6, and the coat to -1.2, turned 64 degrees.
		Assert.Equal (-1.6f, box.position.y, 3);
		Assert.Equal (-1.2f, coat.position.y, 3);
		Assert.Equal (64f, coat.eulerAngles.z, 3);
		AssertHeard ("boxFallingSound");
		Assert.Equal ("Grab Box", Label ("Action1Text").text);

		Play ("leave LabCoatTrigger", "enter TheBox");
		Assert.Equal ("Grab Box", Label ("Action1Text").text);
		// Entering the box trigger turns off the table colliders and turns on the card reader
		// trigger. Leaving it reverses both.
		Assert.False (ColliderOn ("TopTableCollider") || ColliderOn ("DissectionTableColliderTop") || ColliderOn ("DissectionTableColliderBottom") || ColliderOn ("DissectionTableColliderRight"));
		Assert.True (ColliderOn ("CardReaderTrigger"));

		Play ("click Action1Text", "hold D 1");
		Assert.Equal ("BoxLocation", box.parent.name);
		// The box is a child of BoxLocation and keeps its offset, so the walk moves it 3 units.
		Assert.Equal (3f, box.position.x, 3);

		Play ("click Action1Text", "hold D 1");
		Assert.Equal ("EmptyParent", box.parent.name);
		// Once dropped under EmptyParent, the box stays at x 3 while the bird walks on.
		Assert.Equal (3f, box.position.x, 3);

		Play ("leave TheBox");
		Assert.True (ColliderOn ("TopTableCollider") && ColliderOn ("DissectionTableColliderTop") && ColliderOn ("DissectionTableColliderBottom") && ColliderOn ("DissectionTableColliderRight"));
		Assert.False (ColliderOn ("CardReaderTrigger"));
	}

	[Fact]
	public void ToolboxOpensAndGivesTheScrewdriver ()
	{
		Play ("play LabScene", "enter BoxOfToolsTrigger", "click Action1Text");
		Assert.NotNull (GameObject.Find ("Toolbox_Open"));
		Assert.Null (GameObject.Find ("Toolbox_Closed"));
		Assert.NotNull (GameObject.Find ("Screwdriver"));
		Assert.Equal ("Grab Screwdriver", Label ("Action1Text").text);

		Play ("click Action1Text");
		Assert.Null (GameObject.Find ("Screwdriver"));

		// After the screwdriver is taken, coming back to the toolbox offers nothing.
		Play ("leave BoxOfToolsTrigger", "enter BoxOfToolsTrigger");
		Assert.Equal ("", Label ("Action1Text").text);
	}

	[Fact]
	public void OpenTapHalfFillsTheSink ()
	{
		Play ("play LabScene", "enter SinkTrigger", "click Action1Text");
		AssertHeard ("runningWaterSound");
		Assert.Equal ("halfSink", GameObject.Find ("EmptySink").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("", Label ("Action1Text").text);
	}

	[Fact]
	public void GeneratorPushedIntoTheFullSinkOpensTheDoor ()
	{
		Play ("play LabScene", "enter VanDerGraafTrigger", "click Action1Text");
		// Touching the generator while it is off only describes it, and the level doesn't change.
		Assert.Equal ("It's off. Nothing happens.", Label ("DescriptionText").text);
		Assert.Equal ("LabScene", Application.loadedLevelName);

		// Action2 turns the generator on. Leaving and entering again refreshes its actions to
		// Touch.
		Play ("click Action2Text", "leave VanDerGraafTrigger", "enter VanDerGraafTrigger");
		AssertHeard ("vanDerGraafSound");
		Assert.Equal ("Touch", Label ("Action1Text").text);

		Play ("leave VanDerGraafTrigger");
		Assert.Equal ("", Label ("Action2Text").text);

		// With the tap opened and the generator on, the generator offers Push Into Sink.
		Play ("enter SinkTrigger", "click Action1Text", "leave SinkTrigger", "enter VanDerGraafTrigger");
		Assert.Equal ("Push Into Sink", Label ("Action1Text").text);

		Play ("click Action1Text");
		AssertHeard ("zapSound");
		Assert.NotNull (GameObject.Find ("VanDerGraafOnSide"));
		Assert.Null (GameObject.Find ("VanDerGraaf"));
		Assert.NotNull (GameObject.Find ("OpenElectricDoor"));
		Assert.Null (GameObject.Find ("ElectricDoor"));
		Assert.NotNull (GameObject.Find ("FreedomTrigger"));
	}

	[Fact]
	public void FreedomWinsAndTheEarthScrolls ()
	{
		// Opening the door activates FreedomTrigger. Entering it loads WinScene.
		Play ("play LabScene", "enter SinkTrigger", "click Action1Text", "leave SinkTrigger",
			"enter VanDerGraafTrigger", "click Action2Text", "leave VanDerGraafTrigger", "enter VanDerGraafTrigger", "click Action1Text",
			"enter FreedomTrigger");
		Assert.Equal ("WinScene", Application.loadedLevelName);
		AssertHeard ("winSound", "victorySound");

		Play ("wait 2");
		// 100 frames take the Earth from the origin to x -1, that is, -0.01 per frame.
		Assert.Equal (-1f, GameObject.Find ("Earth").transform.position.x, 3);
	}

	[Fact]
	public void ChuteGeneratorAndCardReaderKill ()
	{
		// Each death loads a dead scene whose Menu takes "play LabScene", so the three deaths run
		// one after another.
		Play ("play LabScene", "enter GarbageChuteTrigger", "click Action1Text");
		Assert.Equal ("DeadScene1", Application.loadedLevelName);
		AssertHeard ("fallingDownSound", "fallingDownScream");

		Play ("play LabScene", "enter VanDerGraafTrigger", "click Action2Text", "click Action1Text");
		Assert.Equal ("DeadScene2", Application.loadedLevelName);
		AssertHeard ("circuitSound", "longScream");

		// With the screwdriver taken, the box trigger turns on the card reader, which then offers
		// Dislodge.
		Play ("play LabScene", "enter BoxOfToolsTrigger", "click Action1Text", "click Action1Text", "leave BoxOfToolsTrigger",
			"enter TheBox", "enter CardReaderTrigger");
		Assert.Equal ("Dislodge", Label ("Action1Text").text);
		Play ("click Action1Text");
		Assert.Equal ("DeadScene3", Application.loadedLevelName);
		AssertHeard ("shortScream", "anotherSound");
	}

	[Fact]
	public void CarryingTheBoxBlocksTurnOnAndDislodge ()
	{
		Play ("play LabScene", "enter BoxOfToolsTrigger", "click Action1Text", "click Action1Text", "leave BoxOfToolsTrigger",
			"enter LabCoatTrigger", "click Action1Text", "enter TheBox", "click Action1Text");

		// Carrying the box replaces the card reader's Dislodge with Drop Box.
		Play ("enter CardReaderTrigger");
		Assert.Equal ("Drop Box", Label ("Action1Text").text);

		Play ("enter ChairTrigger", "click Action1Text");
		Assert.Equal ("Turn On", Label ("Action1Text").text);
		// Turn On does nothing while the box is carried: no sound plays and the label stays.
		Assert.DoesNotContain ("computerOnSound", output.ToString ());
	}

	[Fact]
	public void TriggersThatAreOffOrUnmetDoNotFire ()
	{
		// FreedomTrigger is inactive at load, so Do sends it no message.
		Play ("play LabScene", "enter FreedomTrigger");
		Assert.Equal ("LabScene", Application.loadedLevelName);

		// Without the screwdriver, the card reader doesn't offer Dislodge.
		Play ("enter TheBox", "enter CardReaderTrigger");
		Assert.NotEqual ("Dislodge", Label ("Action1Text").text);

		// Leaving the box turns the card reader's collider off, so Do ignores the enter.
		Play ("leave TheBox", "enter BoxOfToolsTrigger", "click Action1Text", "click Action1Text", "enter CardReaderTrigger");
		Assert.NotEqual ("Dislodge", Label ("Action1Text").text);
	}

	[Fact]
	public void CoatAndTapAreOfferedOnce ()
	{
		// Once used, the coat and the tap each leave Action1Text empty when entered again.
		Play ("play LabScene", "enter LabCoatTrigger", "click Action1Text", "leave LabCoatTrigger", "enter LabCoatTrigger");
		Assert.Equal ("", Label ("Action1Text").text);

		Play ("enter SinkTrigger", "click Action1Text", "leave SinkTrigger", "enter SinkTrigger");
		Assert.Equal ("", Label ("Action1Text").text);
	}
}
