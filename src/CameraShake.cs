using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on the camera tagged MainCamera. tween() shakes the camera for a short time and puts it
/// back where it was.
/// </summary>
public class CameraShake : MonoBehaviour {

	public float duration = 0.5f;
	public float amount = 0.3f;

	public void tween(){
		StartCoroutine(Shake());
	}

	IEnumerator Shake(){
		Vector3 rest = transform.position;
		for (float t = 0; t < duration; t += Time.deltaTime) {
			transform.position = rest + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
			yield return null;
		}
		transform.position = rest;
	}
}
