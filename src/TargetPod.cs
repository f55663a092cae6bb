using UnityEngine;

public class TargetPod : MonoBehaviour {

	public GameObject arrowTarget;
	

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Re-aimed every frame, so it keeps facing a moving arrowTarget.
		transform.LookAt (arrowTarget.transform);
	}
}
