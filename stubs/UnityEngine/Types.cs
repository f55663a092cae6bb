// Stand-in for the Unity engine: values, time, input, physics and the application's services.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				return length == 0 ? this : this * (1 / length);
			}
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString() {
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color white { get { return new Color(1, 1, 1); } }

		public override string ToString() {
			return FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
		}
	}

	/// <summary>A ray straight ahead, along z, from origin.</summary>
	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>Hits the first active, enabled collider whose unit box the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			// Unlike Unity's physics, this ignores collider size and z and takes the first match
			// in creation order rather than the nearest.
			hit = new RaycastHit {
				collider = Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Collider>())
					.FirstOrDefault(c => c != null && c.enabled
						&& Math.Abs(c.transform.position.x - ray.origin.x) <= 0.5f
						&& Math.Abs(c.transform.position.y - ray.origin.y) <= 0.5f)
			};
			return hit.collider != null;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time { get { return (float)Engine.now; } }
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition;
		internal static KeyCode? key;
		internal static bool mouse;

		public static bool GetKeyDown(KeyCode key) {
			return Input.key == key;
		}

		public static bool GetMouseButtonDown(int button) {
			return mouse && button == 0;
		}
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public static class Application {
		public static int loadedLevel;
		public static event Action quitting;

		/// <summary>Scene index replaces the current scene at the end of this frame.</summary>
		public static void LoadLevel(int index) {
			Engine.pending = index;
		}

		/// <summary>
		/// Unlike Unity, the process does not stop; only the quitting handlers run.
		/// </summary>
		public static void Quit() {
			if (quitting != null)
				quitting();
		}

		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Held in memory only, unlike Unity's saved prefs; it is static, so values persist across
		/// scene loads and tests.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Resources {
		/// <summary>The file Resources/path.* beside the game, or null where there is none.</summary>
		public static T Load<T>(string path) where T : Object, new() {
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Path.GetFileName(path);
			return Directory.Exists(dir) && Directory.GetFiles(dir, file + ".*").Length > 0 ? new T { name = file } : null;
		}

		/// <summary>Every object of the scene, active or not.</summary>
		public static T[] FindObjectsOfTypeAll<T>() where T : Object {
			return Engine.objects.SelectMany(g => g.components.Cast<Object>().Prepend(g)).OfType<T>().ToArray();
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
