/*
 * Turns typed lines into engine actions: a click at an object's position, an Escape press, a wait,
 * a scene load, a message to an object, a trigger or collision message to the vehicle, or a
 * printout of an object's state. Start installs Scenes.Build as the engine's scene builder and
 * loads scene 0. Main then feeds standard input to Do until input ends or the quitting handler
 * sets quit. Do looks the named object up among all objects, active or not, checks the verb's
 * preconditions, acts, and then runs frames through Engine.Step.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It builds the scenes with Scenes, loads scene 0 and plays
/// the lines typed on standard input; each line runs at least one frame.
/// </summary>
public static class Host {

	/// <summary>
	/// Set only by the Application.quitting handler; Main checks it before reading the next line,
	/// so a line that quits still finishes its frames.
	/// </summary>
	static bool quit;

	static Host() {
		Application.quitting += () => {
			Console.WriteLine("Application.Quit: the run ends");
			quit = true;
		};
	}

	static void Main() {
		Start();
		for (string line; !quit && (line = Console.ReadLine()) != null; )
			Do(line);
	}

	public static void Start() {
		Engine.scenes = Scenes.Build;
		Do("load 0");
	}

	public static void Do(string line) {
		// A count of 2 keeps the rest whole, so names with spaces survive: "enter Daylight Water"
		// gives ["enter", "Daylight Water"].
		string[] words = line.Trim().Split(' ', 2);
		string verb = words[0], name = words.Length > 1 ? words[1] : "";
		// For send, the last word is the method: "LevelSign Dell" has cut 9, so name becomes
		// "LevelSign" and the method is "Dell".
		int cut = name.LastIndexOf(' '), scene;
		float seconds = 0;
		if (verb == "send" && cut > 0)
			name = name.Substring(0, cut);
		// Inactive objects are found too, so show and click reach hidden dialogs; the first object
		// with the name wins.
		GameObject found = Resources.FindObjectsOfTypeAll<GameObject>().FirstOrDefault(g => g.name == name);
		Collider collider = found == null ? null : found.GetComponent<Collider>();
		// Like the engine's physics, only an active object with its collider on touches the vehicle.
		bool touch = collider != null && collider.enabled && found.activeInHierarchy;
		GameObject vehicle = GameObject.FindWithTag("Player");

		if (verb is "click" or "send" or "enter" or "stay" or "leave" or "bump" or "show" && found == null)
			Console.WriteLine("no " + name + " in the scene");
		else if (verb is "enter" or "stay" or "leave" or "bump" && (!touch || vehicle == null))
			Console.WriteLine(name + " does not touch the vehicle: it is inactive or its collider is off");
		else if (verb == "click")
			Engine.Click(found.transform.position);
		else if (verb == "escape")
			Engine.Press(KeyCode.Escape);
		else if (verb == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) { }
		else if (verb == "load" && int.TryParse(name, out scene) && scene >= 0 && scene <= 7) {
			// One frame ends the old scene; the next starts the new one.
			Application.LoadLevel(scene);
			// This frame applies the pending load at its end; the Step at the end of Do then runs
			// the new scene's Awake and Start.
			Engine.Step(0);
		}
		else if (verb == "send")
			found.SendMessage(words[1].Substring(cut + 1));
		else if (verb == "enter")
			vehicle.SendMessage("OnTriggerEnter", collider);
		else if (verb == "stay")
			vehicle.SendMessage("OnTriggerStay", collider);
		else if (verb == "leave")
			vehicle.SendMessage("OnTriggerExit", collider);
		else if (verb == "bump") {
			// Enter and exit reach the vehicle within the same step, with no frame between them.
			vehicle.SendMessage("OnCollisionEnter", new Collision(collider));
			vehicle.SendMessage("OnCollisionExit", new Collision(collider));
		} else if (verb == "show") {
			// One frame runs first so the printout reflects this line; the return skips the final
			// Step.
			Engine.Step(0);
			Console.WriteLine(Show(found));
			return;
		} else
			Console.WriteLine("unknown line: " + line);
		Engine.Step(seconds);
	}

	static string Show(GameObject g) {
		return g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position
			+ " facing " + g.transform.forward + string.Concat(g.GetComponents<Component>().Select(Describe));
	}

	static string Describe(Component c) {
		// " off" marks only a disabled Behaviour; Rigidbody, TextMesh and Transform cannot be off.
		string on = c is Behaviour behaviour && !behaviour.enabled ? " off" : "";
		if (c is TextMesh text)
			return "; text \"" + text.text + "\"";
		if (c is Image image)
			return "; fill " + image.fillAmount.ToString("0.####", CultureInfo.InvariantCulture);
		if (c is SpriteRenderer sprite)
			return "; sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name) + " " + sprite.color + on;
		if (c is Animation animation)
			return "; animation " + (animation.playing ?? "none") + on;
		if (c is AudioSource audio)
			return "; sound" + on + ", played " + string.Join(" ", audio.played.Select(p => p.name));
		// A Rigidbody shows only when kinematic, as "halted"; otherwise it adds nothing.
		if (c is Rigidbody body)
			return body.isKinematic ? "; halted" : "";
		return c is Transform ? "" : "; " + c.GetType().Name + on;
	}
}
