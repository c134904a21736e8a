/*
 * Runs the game from text. Main calls Start, which puts a builder for each level into
 * Application.levels and loads StartScene. Main then passes each line of standard input to Command
 * until input ends or Application.isPlaying turns false. Command keeps the text of every label,
 * hands the words to Do, and prints the labels whose text changed. Do finds its target with Named
 * and sends it the engine messages a player's hover, click or trigger would cause, while Hold runs
 * fixed 0.02 s frames of Update with Input.held filled for their length.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the levels as their scenes hold them, and turns the commands read
/// from standard input into the player's clicks, keys and walks.
/// </summary>
public static class Program
{
	/// <summary>
	/// Sets the frame count for hold and wait: "hold D 1" runs Math.Round(1 / 0.02) = 50 frames.
	/// </summary>
	private const float frameTime = 0.02f;

	/// <summary>
	/// Kept across commands so that the next point or click can first send this object OnMouseExit.
	/// </summary>
	private static GameObject pointed;

	public static void Main ()
	{
		Start ();
		string line;
		// isPlaying is checked before each read, so a command that calls Application.Quit ends the
		// loop without reading another line.
		while (Application.isPlaying && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	public static void Start ()
	{
		Register ("StartScene", StartScene);
		Register ("LabScene", LabScene);
		Register ("DeadScene1", Ending<GarbacheChuteAudio>);
		Register ("DeadScene2", Ending<VanDerGraafAudio>);
		Register ("DeadScene3", Ending<ReaderSounds>);
		Register ("WinScene", () => {
			Ending<WinSounds> ();
			Add<MoveEarth> (new GameObject ("Earth"));
		});
		// LoadLevel runs the builder that Register stored, so every level must be registered
		// before this call.
		Application.LoadLevel ("StartScene");
	}

	/// <summary>
	/// Runs one command, then prints each label whose text it changed.
	/// </summary>
	public static void Command (string line)
	{
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		Dictionary<Text, string> before = Labels ();
		// Commands with no second word get "", which Named reports as missing where a target is
		// needed.
		Do (words, words.Length > 1 ? words[1] : "");
		foreach (KeyValuePair<Text, string> label in Labels ()) {
			string was;
			// A label seen before prints when its text differs. A label built during the command,
			// for example by a level load, prints only if its text isn't empty. Labels dropped by
			// a load print nothing.
			if (before.TryGetValue (label.Key, out was) ? was != label.Value : label.Value != "")
				Console.WriteLine (label.Key.name + ": " + label.Value);
		}
	}

	private static void Do (string[] words, string name)
	{
		GameObject target;
		switch (words[0]) {
		case "play":
		case "quit":
			// Only the Menu object receives the message, with the second word as its argument, so
			// "play LabScene" passes "LabScene" to NextLevelButton.
			if ((target = Named ("Menu")) != null)
				target.SendMessage (words[0] == "play" ? "NextLevelButton" : "ExitApp", name);
			break;
		case "enter":
		case "leave":
			target = Named (name);
			Collider2D trigger = target == null ? null : target.GetComponent<Collider2D> ();
			// Acts as the engine does: a disabled collider or an inactive object gets no trigger
			// message. The player's collider is sent as the other collider.
			if (trigger != null && trigger.enabled && target.activeSelf)
				target.SendMessage (words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", GameObject.FindGameObjectWithTag ("Player").GetComponent<Collider2D> ());
			break;
		case "point":
		case "click":
			if ((target = Named (name)) != null && target.activeSelf) {
				// The last pointed object may have been dropped by a level load, and then it gets
				// no OnMouseExit. Pointing at the same object again sends Exit and then Enter.
				if (pointed != null && GameObject.all.Contains (pointed))
					pointed.SendMessage ("OnMouseExit");
				pointed = target;
				target.SendMessage ("OnMouseEnter");
				// A click sends OnMouseEnter before OnMouseDown, so clicking a label also hovers
				// it without a point first.
				if (words[0] == "click")
					target.SendMessage ("OnMouseDown");
			}
			break;
		case "hold":
		case "wait":
			Hold (words);
			break;
		case "look":
			if ((target = Named (name)) != null)
				Look (target);
			break;
		default:
			Console.WriteLine ("unknown command " + words[0] + "; try play, quit, enter, leave, point, click, hold, wait or look");
			break;
		}
	}

	/// <summary>
	/// hold KEY... SECONDS, or wait SECONDS: runs Update on every active object each frame while the
	/// keys are held.
	/// </summary>
	private static void Hold (string[] words)
	{
		float seconds;
		KeyCode key;
		// The duration is always the last word, so every word between the first and the last is a
		// key.
		if (!float.TryParse (words[words.Length - 1], out seconds)) {
			Console.WriteLine ("no number of seconds given");
			return;
		}
		for (int i = 1; i < words.Length - 1; i++) {
			// wait takes no keys, so any word in between rejects it. Key names ignore case. Keys
			// added from earlier words are cleared before returning.
			if (words[0] == "wait" || !Enum.TryParse (words[i], true, out key)) {
				Console.WriteLine ("no key " + words[i] + "; keys are W, A, S, D and Escape");
				Input.held.Clear ();
				return;
			}
			Input.held.Add (key);
		}
		// Scripts scale movement by deltaTime. With speed 3, each frame moves 0.06, so 50 frames
		// move 3 units.
		Time.deltaTime = frameTime;
		// The loop stops early once a script quits, for example on Escape. A duration under 0.01 s
		// rounds to no frames.
		for (int frame = 0; frame < Math.Round (seconds / frameTime) && Application.isPlaying; frame++)
			foreach (GameObject o in GameObject.all.ToArray ())
				if (o.activeSelf)
					o.SendMessage ("Update");
		// Releases the keys so that they aren't still held in later commands.
		Input.held.Clear ();
	}

	private static void Look (GameObject o)
	{
		// Position is the world position, printed with one decimal.
		string line = o.name + (o.activeSelf ? ": active" : ": inactive") + ", at " + o.transform.position + ", turned " + o.transform.eulerAngles;
		if (o.transform.parent != null)
			line += ", child of " + o.transform.parent.name;
		SpriteRenderer renderer = o.GetComponent<SpriteRenderer> ();
		if (renderer != null)
			line += ", sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name);
		Collider2D collider = o.GetComponent<Collider2D> ();
		if (collider != null)
			line += collider.enabled ? ", collider on" : ", collider off";
		Text text = o.GetComponent<Text> ();
		if (text != null)
			line += ", text \"" + text.text + "\" in " + text.color;
		Console.WriteLine (line);
	}

	/// <summary>
	/// Finds an object of the level by name, inactive ones too.
	/// </summary>
	private static GameObject Named (string name)
	{
		// Unlike GameObject.Find, this also matches inactive objects, so look can report them. The
		// first object with the name wins.
		GameObject o = GameObject.all.Find (g => g.name == name);
		if (o == null)
			Console.WriteLine ("no object named " + name + " here");
		return o;
	}

	private static Dictionary<Text, string> Labels ()
	{
		// Includes the Text of inactive objects, so hidden labels are compared too.
		Dictionary<Text, string> labels = new Dictionary<Text, string> ();
		foreach (GameObject o in GameObject.all) {
			Text text = o.GetComponent<Text> ();
			if (text != null)
				labels[text] = text.text;
		}
		return labels;
	}

	/// <summary>
	/// Loading a level builds its objects, then sends Awake to all of them, then Start.
	/// </summary>
	private static void Register (string level, Action objects)
	{
		Application.levels[level] = () => {
			Console.WriteLine ("level: " + level);
			// LoadLevel has already removed every object not kept, so first counts only kept
			// objects. For example, the Music kept from StartScene gives 1 in LabScene.
			int first = GameObject.all.Count;
			objects ();
			// Takes only the objects this builder made, so kept objects don't get Awake and Start
			// again. Objects made later, during Awake or Start, get neither message.
			List<GameObject> built = GameObject.all.GetRange (first, GameObject.all.Count - first);
			// Every new object gets Awake before any gets Start, so a Start can rely on the Awake
			// of the others.
			foreach (GameObject o in built)
				o.SendMessage ("Awake");
			foreach (GameObject o in built)
				o.SendMessage ("Start");
		};
	}

	/// <summary>
	/// Adds a component, with a blank placeholder named after each AudioClip or Sprite field.
	/// </summary>
	private static T Add<T> (GameObject o) where T : Component, new()
	{
		T component = o.AddComponent<T> ();
		// Looks only at public fields whose type is exactly AudioClip or Sprite. Each blank is
		// named after its field, so playing a sound prints something like "sound: cageSmashSound".
		foreach (FieldInfo field in typeof(T).GetFields ()) {
			if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Sprite)) {
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance (field.FieldType);
				blank.name = field.Name;
				field.SetValue (component, blank);
			}
		}
		return component;
	}

	private static GameObject Label (string name)
	{
		GameObject o = new GameObject (name);
		// Black matches the colour the tests expect a label to have once the mouse leaves it.
		Add<Text> (o).color = Color.black;
		return o;
	}

	private static void Trigger<T> (string name) where T : Component, new()
	{
		GameObject o = new GameObject (name);
		// Gives each trigger the collider that enter and leave check before they send a message.
		Add<BoxCollider2D> (o);
		Add<T> (o);
	}

	private static void StartScene ()
	{
		Add<StartSceneScript> (new GameObject ("Menu"));
		GameObject music = new GameObject ("Music");
		Add<AudioSource> (music);
		Add<BgMusic> (music);
		Add<ButtonName> (new GameObject ("ExitButton"));
	}

	private static void LabScene ()
	{
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		Add<SpriteRenderer> (player);
		Add<BoxCollider2D> (player);
		// Speed 3 sets the distances the walking tests expect.
		Add<PlayerControl> (player).speed = 3;
		// A box parented here keeps its offset and moves with the player.
		new GameObject ("BoxLocation").transform.parent = player.transform;

		GameObject action1 = Label ("Action1Text");
		Add<AudioSource> (action1);
		Add<Action1> (action1);
		GameObject action2 = Label ("Action2Text");
		Add<AudioSource> (action2);
		Add<Action2> (action2);
		Label ("Action3Text");
		Label ("Action4Text");
		Label ("DescriptionText").tag = "DescriptionText";

		// Bare objects with only a Transform, which scripts look up by name.
		foreach (string name in new[] { "CageDoor", "EmailMessagePanel", "VanDerGraafOnSide", "OpenElectricDoor", "Toolbox_Open", "Toolbox_Closed", "Screwdriver", "VanDerGraaf", "ElectricDoor", "LabCoat", "EmptyParent" })
			new GameObject (name);
		Add<SpriteRenderer> (new GameObject ("EmptySink"));
		foreach (string name in new[] { "CageColliderBottom", "TopTableCollider", "DissectionTableColliderTop", "DissectionTableColliderBottom", "DissectionTableColliderRight" })
			Add<BoxCollider2D> (new GameObject (name));

		Trigger<OnBoxTrigger> ("TheBox");
		Trigger<ElectronicCardReader> ("CardReaderTrigger");
		Trigger<ChairTriggerScript> ("ChairTrigger");
		Trigger<LabCoatTrigger> ("LabCoatTrigger");
		Trigger<BoxOfToolsTriggerScript> ("BoxOfToolsTrigger");
		Trigger<SinkTrigger> ("SinkTrigger");
		Trigger<VanDerGraafTrigger> ("VanDerGraafTrigger");
		Trigger<GarbageChuteScript> ("GarbageChuteTrigger");
		Trigger<StartTriggerScript> ("StartTrigger");
		Trigger<FreedomScript> ("FreedomTrigger");
		Add<ColliderControl> (new GameObject ("ColliderControl"));

		// Each description label gets a TextInteraction, which handles hover and click on it.
		foreach (string name in new[] { "CageText", "CageLatchText", "DissectionTableText", "MirrorText", "OpenGlassDoorText", "ComputerChairText", "ComputerText", "VialCentrifugeText", "CabinetText", "LabCoatText", "CardboardBoxText", "BoxOfToolsText", "OtherBoxesText", "VanDerGraphText", "SinkAndTapText", "LargeBoxOfGlasswareText", "GarbageChuteText", "ElectronicDoorText", "ElectronicCardReaderText", "DissectionToolsText" })
			Add<TextInteraction> (Label (name));
	}

	/// <summary>
	/// A death or win level: its sounds, and a menu to play again or quit.
	/// </summary>
	private static void Ending<T> () where T : Component, new()
	{
		GameObject sounds = new GameObject ("Sounds");
		Add<AudioSource> (sounds);
		Add<T> (sounds);
		Add<StartSceneScript> (new GameObject ("Menu"));
	}
}
