// Stand-in for the Unity engine: the frame loop that runs the scripts as Unity does, and the
// host-side calls that an engine host needs to drive it (scenes, frames, key and mouse presses).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {

		/// <summary>Host side: builds the objects of scene n; Application.LoadLevel calls it.</summary>
		public static Action<int> scenes;
		public const double frameTime = 0.02;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static int frames, pending = -1;
		internal static double now;

		/// <summary>Host side: runs the frames of so many seconds, at least one.</summary>
		public static void Step(float seconds) {
			for (int i = Math.Max(1, (int)Math.Round(seconds / frameTime)); i > 0; i--)
				Frame();
		}

		/// <summary>Host side: the key is down during the next frame.</summary>
		public static void Press(KeyCode key) {
			Input.key = key;
		}

		/// <summary>Host side: the left mouse button goes down at this screen position during the next frame.</summary>
		public static void Click(Vector3 at) {
			Input.mousePosition = at;
			Input.mouse = true;
		}

		static void Frame() {
			frames++;
			Time.deltaTime = (float)(frameTime * Time.timeScale);
			now += frameTime * Time.timeScale;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.awoken && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					b.Call("Awake");
				}
			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					b.Call("Update");
			foreach (Routine r in routines.ToArray()) {
				if (r.owner != null && !r.owner.gameObject.activeInHierarchy)
					r.dead = true;
				else if (!r.dead && r.frame < frames && now + 1e-6 >= r.due)
					Resume(r);
			}
			routines.RemoveAll(r => r.dead);
			Input.key = null;
			Input.mouse = false;
			if (pending >= 0) {
				objects.Clear();
				routines.Clear();
				Application.loadedLevel = pending;
				pending = -1;
				scenes(Application.loadedLevel);
			}
		}

		static MonoBehaviour[] Behaviours() {
			return objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();
		}

		internal static void Run(MonoBehaviour owner, IEnumerator routine, bool invoke) {
			Routine r = new Routine { owner = owner, routine = routine, invoke = invoke };
			routines.Add(r);
			Resume(r);
		}

		static void Resume(Routine r) {
			try {
				if (!r.routine.MoveNext()) {
					r.dead = true;
					return;
				}
			} catch (Exception e) {
				Report(e);
				r.dead = true;
				return;
			}
			r.frame = frames;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.due = now + (wait == null ? 0 : wait.seconds);
		}

		internal static IEnumerator Later(float seconds, Action action) {
			yield return new WaitForSeconds(seconds);
			action();
		}

		/// <summary>As Unity does, an exception in a script is printed and the game goes on.</summary>
		internal static void Report(Exception e) {
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator routine;
		public bool invoke, dead;
		public int frame;
		public double due;
	}
}
