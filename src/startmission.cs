/*
 * Sequences the start of a level. Awake hides the banner, and 2.5 seconds after Start the mission
 * dialog appears. A click whose ray hits a collider tagged startMission closes the dialog, shows
 * the pause button and time bar, enables the pause collider, and starts a countdown. The countdown
 * steps through four counter objects and then enables the main camera's TimeController, the canvas
 * and the game controls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class startmission : MonoBehaviour {

	public GameObject[] counter;
	public GameObject gamecontrols;
	public GameObject missionDialoge;
	private RaycastHit hit;
	private Ray ray;
	public Camera cam;
	public GameObject canvus;
	public GameObject pauseButton;
	public GameObject Timebar;
	/// <summary>
	/// Static, so its value carries across scene loads; the countdown sets it to false once play
	/// begins.
	/// </summary>
	public static bool again = true;

	//Ads
	bool ad;


	void Awake(){
	
		MoPubAds.hideBanner();
	}

	void Start () {
	
		StartCoroutine ("missionstart");
		ad=false;
	}
	
	// Update is called once per frame
	void Update () {
		ray = cam.ScreenPointToRay(Input.mousePosition);
		// Uses this component's own camera rather than Camera.main, and compares the hit
		// collider's tag, not its name.
		if( Input.GetMouseButtonDown(0)&& Physics.Raycast(ray , out hit) && hit.collider.tag == "startMission" ){
			

			
			missionDialoge.SetActive(false);
			StartCoroutine ("mission");
			pauseButton.SetActive(true);
			Timebar.SetActive(true);
			GameObject.FindWithTag("pause").GetComponent<BoxCollider>().enabled=true;
		}
	}

	IEnumerator missionstart(){
		
		
		yield return new WaitForSeconds (2.5f);
		missionDialoge.SetActive(true);

		if(!ad){
			ad = true;
		}
	}
	
	
	/// <summary>
	/// Needs at least four counter entries and shows index 3, 2, 1 and then 0, one second apart.
	/// About five seconds of scaled time after the click, gameplay is enabled, so the level timer
	/// starts only then.
	/// </summary>
	IEnumerator mission(){
		
		yield return new WaitForSeconds (1);
		counter[3].SetActive(true);
		counter[2].SetActive(false);
		counter[1].SetActive(false);
		counter[0].SetActive(false);
		
		yield return new WaitForSeconds (1);
		counter[3].SetActive(false);
		counter[2].SetActive(true);
		counter[1].SetActive(false);
		counter[0].SetActive(false);
		
		yield return new WaitForSeconds (1);
		counter[3].SetActive(false);
		counter[2].SetActive(false);
		counter[1].SetActive(true);
		counter[0].SetActive(false);
		
		yield return new WaitForSeconds (1);
		counter[3].SetActive(false);
		counter[2].SetActive(false);
		counter[1].SetActive(false);
		counter[0].SetActive(true);

		
		yield return new WaitForSeconds (1);
		counter[0].SetActive(false);
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled=true;
		canvus.SetActive(true);
		gamecontrols.SetActive(true);
		again=false;
			
	}

}
