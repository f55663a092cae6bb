/*
 * Toggles the light object's MeshRenderer every half second, starting 0.2 seconds after Start, so
 * it blinks on and off.
 */
using UnityEngine;

public class Lights : MonoBehaviour {

	public GameObject light ;
	bool isLit = true;
	void Start () {
		InvokeRepeating ("Blink", 0.2f, 0.5f);
	}
	
	void Blink() {
		if (isLit)
		{
			light.GetComponent<MeshRenderer>().enabled = false;
			isLit = false;
		}
		else
		{
			light.GetComponent<MeshRenderer>().enabled = true;
			isLit = true;
		}

	}
}
