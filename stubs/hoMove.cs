// Stand-in for the path-walker asset that civilians carry: it walks its object ahead, frame by
// frame, until its coroutines are stopped.
using System.Collections;
using UnityEngine;

public class hoMove : MonoBehaviour {

	public float speed = 1;

	void Start () {
		StartCoroutine(Walk());
	}

	IEnumerator Walk () {
		while (true) {
			transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
			yield return null;
		}
	}
}
