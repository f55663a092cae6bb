/*
 * Builds each scene's objects when the engine passes a scene index: 0 is the menu, 1 and 2 are a
 * lone PlayButton, and 3 to 7 are levels. Make places every object at the next x in steps of 10,
 * with y 0, so a host click at an object's position lands only in that object's collider box.
 * Level creates the camera and its scripts, the dialogs, two vehicles that share one pop-up, arrow
 * list, score, health bar and hazards, the numbered checkpoints, and the walls, water and civilian
 * that the vehicle can touch.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as the scene files would hold them: the objects, their
/// components and the wiring of the scripts' fields. Every object gets its own position, which
/// is also where a click on it lands.
/// </summary>
public static class Scenes {

	/// <summary>How many checkpoints levels 3 to 7 have.</summary>
	public static readonly int[] checkpoints = { 5, 7, 9, 10, 12 };
	/// <summary>
	/// Reset by Build, so positions start again at x = 10 in every scene.
	/// </summary>
	static int made;

	/// <summary>
	/// Scenes from 3 on index checkpoints[scene - 3], so only 3 to 7 are valid; the host's load
	/// line allows 0 to 7.
	/// </summary>
	public static void Build(int scene) {
		made = 0;
		if (scene == 0)
			Menu();
		else if (scene < 3)
			Make("PlayButton").AddComponent<MainButtons>();
		else
			Level(scene);
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged") {
		GameObject g = new GameObject(name);
		g.tag = tag;
		// The pre-increment puts the first object at (10, 0, 0) and the second at (20, 0, 0).
		g.transform.position = new Vector3(10 * ++made, 0, 0);
		// A child counts as active only while its parent is, so children of inactive dialogs stay
		// hidden.
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// The sprite gives the item a color to read; the collider lets a click hit it.
	/// </summary>
	static GameObject Item(string name, GameObject parent = null) {
		GameObject g = Make(name, parent);
		g.AddComponent<SpriteRenderer>();
		g.AddComponent<BoxCollider>();
		return g;
	}

	static void Menu() {
		GameObject cam = Make("Main Camera", tag: "MainCamera");
		cam.AddComponent<Camera>();
		MainMenu menu = cam.AddComponent<MainMenu>();
		menu.play = Item("play");
		menu.moreapps = Item("moreapps");
		menu.fb = Item("feedback");
		menu.exit = Item("exit");
		// Hidden, so its yes and no children are hidden as well, and clicks skip them until it
		// shows.
		menu.dialogexit = Make("dialogexit", active: false);
		menu.yes = Item("yes", menu.dialogexit);
		menu.no = Item("no", menu.dialogexit);
	}

	static void Level(int scene) {
		// Scene 3 gets 5 checkpoints, and scene 7 gets 12.
		int count = checkpoints[scene - 3];
		GameObject cam = Make("Main Camera", tag: "MainCamera");
		Camera camera = cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		GameDialogs dialogs = cam.AddComponent<GameDialogs>();
		dialogs.failedDialog = Make("DialogFailed", active: false);
		dialogs.successDialog = Make("DialogSuccess", active: false);
		TextMesh score = Make("Score", dialogs.successDialog).AddComponent<TextMesh>();
		dialogs.pausedDialog = Make("DialogPaused", active: false);
		dialogs.timesUpDialog = Make("DialogTimesUp", active: false);
		TimeController timer = cam.AddComponent<TimeController>();
		// Disabled, so its Start and Update run only after the countdown enables it.
		timer.enabled = false;
		startmission mission = cam.AddComponent<startmission>();
		cam.AddComponent<CameraShake>();

		// The chained assignment gives both scripts the same camera.
		mission.cam = timer.cam = camera;
		mission.missionDialoge = Make("MissionDialog", active: false);
		Make("StartButton", mission.missionDialoge, tag: "startMission").AddComponent<BoxCollider>();
		mission.pauseButton = timer.buttonPaused = Make("PauseButton", active: false, tag: "pause");
		// Hidden and with its collider off, so it cannot be clicked before the mission starts.
		mission.pauseButton.AddComponent<BoxCollider>().enabled = false;
		mission.Timebar = Make("TimeBar", active: false);
		timer.timeTM = Make("TimeText", mission.Timebar).AddComponent<TextMesh>();
		mission.canvus = timer.Canvus = Make("Canvas", active: false);
		mission.gamecontrols = Make("GameControls", active: false);
		// Four counters, Count0 to Count3, all hidden.
		mission.counter = new GameObject[4];
		for (int i = 0; i < mission.counter.Length; i++)
			mission.counter[i] = Make("Count" + i, active: false);

		GameObject popUp = Make("PopUp");
		popUp.AddComponent<Animation>();
		GameObject[] arrows = new GameObject[count];
		for (int i = 0; i < count; i++)
			arrows[i] = Make("Arrow" + i, active: i == 0);
		Image healthBar = Make("HealthBar").AddComponent<Image>();
		GameObject fire = Make("Fire", active: false), warning = Make("Warning", active: false);
		// Only scene 7 has rocks; in other levels the jeep's FallingRock is null.
		GameObject rocks = scene == 7 ? Make("Rocks", active: false) : null;
		PlayerManager players = Make("PlayerManager").AddComponent<PlayerManager>();
		players.selectedPlayer = new GameObject[2];
		players.ControlSelector = new GameObject[2];
		for (int i = 0; i < players.selectedPlayer.Length; i++) {
			// Both vehicles carry the Player tag, and the host sends its touches to the first
			// active one that FindWithTag returns.
			GameObject vehicle = players.selectedPlayer[i] = Make("Vehicle" + i, tag: "Player");
			players.ControlSelector[i] = Make("Controls" + i, active: false);
			vehicle.AddComponent<Rigidbody>();
			vehicle.AddComponent<AudioSource>();
			vehicle.AddComponent<BoxCollider>();
			JeepDetection jeep = vehicle.AddComponent<JeepDetection>();
			jeep.popUp = popUp;
			jeep.arrows = arrows;
			jeep.score = score;
			jeep.FallingRock = rocks;
			// The clips are made in code; only WaterFall is given a length, 1 second.
			jeep.RockFall = new AudioClip { name = "RockFall" };
			HurdleDetection hurdle = vehicle.AddComponent<HurdleDetection>();
			hurdle.healthBar = healthBar;
			hurdle.Fire = fire;
			hurdle.warning = warning;
			hurdle.crashS = new AudioClip { name = "Crash" };
			hurdle.WaterFall = new AudioClip { name = "WaterFall", length = 1 };
		}
		Make("Pointer").AddComponent<TargetPod>().arrowTarget = Make("Target");
		GameObject lamp = Make("Light");
		lamp.AddComponent<MeshRenderer>();
		lamp.AddComponent<Lights>().light = lamp;

		for (int i = 0; i < count; i++) {
			// Named by index, "0" to "count - 1", which is how the host's "enter 0" line names it.
			GameObject checkpoint = Make(i.ToString());
			// Only checkpoint 0 starts touchable; the host refuses "enter" on the others until
			// their colliders are on.
			checkpoint.AddComponent<BoxCollider>().enabled = i == 0;
			checkpoint.AddComponent<MeshRenderer>();
			// Each checkpoint's flag is its first child.
			Make("Flag", checkpoint);
		}
		// The renderer starts off.
		Make("Fireworks").AddComponent<ParticleRenderer>().enabled = false;
		Make("Daylight Water").AddComponent<BoxCollider>();
		// The hoMove script makes the civilian walk each frame until its coroutines stop.
		GameObject civilian = Make("Civilian", tag: "Civilian");
		civilian.AddComponent<Animation>();
		civilian.AddComponent<hoMove>();
		civilian.AddComponent<BoxCollider>();
		Make("Wall").AddComponent<BoxCollider>();
		if (scene == 7)
			Make("RockWall").AddComponent<BoxCollider>();
		GameObject sign = Make("LevelSign");
		sign.AddComponent<SpriteRenderer>();
		sign.AddComponent<LevelDisplay>();
	}
}
