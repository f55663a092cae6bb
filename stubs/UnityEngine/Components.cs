// Stand-in for the Unity engine: the components that the game's scenes carry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Camera : Behaviour {
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		/// <summary>The screen is the camera's x-y plane: the ray goes straight ahead from the point.</summary>
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray { origin = new Vector3(position.x, position.y, transform.position.z) };
		}
	}

	public class Collider : Behaviour {
	}

	public class BoxCollider : Collider {
	}

	public class Collision {
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }

		public Collision(Collider collider) {
			this.collider = collider;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Renderer : Behaviour {
	}

	public class MeshRenderer : Renderer {
	}

	public class ParticleRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object {
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class AudioClip : Object {
		/// <summary>Seconds; the host sets it when it makes the clip.</summary>
		public float length;
	}

	public class AudioSource : Behaviour {
		public bool loop;
		/// <summary>Host side: the clips played, in order.</summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) {
			if (enabled)
				played.Add(clip);
		}
	}

	public class Animation : Behaviour {
		/// <summary>Host side: the clip last played.</summary>
		public string playing;

		public void Play(string animation) {
			playing = animation;
		}
	}

	public class AndroidJavaObject {
	}

	public class AndroidJavaClass : AndroidJavaObject {
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		public float fillAmount = 1;
	}
}
