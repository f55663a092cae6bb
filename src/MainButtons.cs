using UnityEngine;
using UnityEngine.UI;

public class MainButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Btn_Play(){
		Application.LoadLevel (Application.loadedLevel+1);
	}

	
}
