// Stand-in for the Unity engine: objects, components and the behaviours that scripts derive from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static void Destroy(Object obj, float t = 0) {
			// This stub casts to GameObject, so destroying a component throws here, unlike Unity,
			// which destroys any Object. Removal comes after t seconds through an engine routine.
			Engine.Run(null, Engine.Later(t, ((GameObject)obj).Remove), false);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}

		/// <summary>Calls the method on every script of this object, if the object is active.</summary>
		public void SendMessage(string methodName, object value = null) {
			// A script without the method is passed over silently in this stub; Unity by default
			// logs an error when no receiver is found.
			if (activeInHierarchy)
				foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
					b.Call(methodName, value);
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag) {
			return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		internal void Remove() {
			activeSelf = false;
			Engine.objects.Remove(this);
			foreach (Transform child in transform.children)
				child.gameObject.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.Run(this, routine, false);
		}

		public void StartCoroutine(string methodName, object value = null) {
			StartCoroutine((IEnumerator)Call(methodName, value));
		}

		public void StopAllCoroutines() {
			foreach (Routine r in Engine.routines)
				if (r.owner == this && !r.invoke)
					r.dead = true;
		}

		public void Invoke(string methodName, float time) {
			Engine.Run(this, Repeat(methodName, time, -1), true);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.Run(this, Repeat(methodName, time, repeatRate), true);
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate) {
			yield return new WaitForSeconds(time);
			for (Call(methodName); repeatRate >= 0; Call(methodName))
				yield return new WaitForSeconds(repeatRate);
		}

		/// <summary>Calls a method by name, private or public, if the script has it.</summary>
		internal object Call(string methodName, object value = null) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return m == null ? null : m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Engine.Report(e.InnerException);
				return null;
			}
		}
	}

	public class Transform : Component {
		/// <summary>
		/// A plain world position: unlike Unity, children here do not move with their parent.
		/// </summary>
		public Vector3 position;
		/// <summary>
		/// A stored field that only LookAt changes; in Unity, forward comes from the rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public void LookAt(Transform target) {
			forward = (target.position - position).normalized;
		}
	}
}
