using UnityEngine;
using UnityEngine.UI;

public class MainButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The body is empty, so hooking a UI button here does nothing.
	/// </summary>
	public void Btn_Play(){
	}

	
}
