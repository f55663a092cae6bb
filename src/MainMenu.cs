/*
 * Runs the main menu scene, turning mouse clicks and the Escape key into menu actions. Each frame
 * it casts a ray from the main camera through the pointer; on a click it matches the hit collider
 * by name, or by reference against the assigned objects, and then loads the next scene, opens
 * links, opens or closes the exit dialog, or quits. Clicked sprites turn gray and a coroutine
 * turns them white again. The two static flags outlive scene loads, so they link one visit to the
 * menu with the next.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	private AndroidJavaClass exitClass;
	private AndroidJavaObject exitClassObject;
	private Ray ray;
	private RaycastHit hit;
	public GameObject dialogexit, fb, exit, play, moreapps, yes, no;

	/// <summary>
	/// Set when Play is clicked; when this scene starts again later, Start sees it and asks
	/// MoPubAds to show the game-end interstitial.
	/// </summary>
	public static bool IsBack;

	public static bool ads = false;
	void Awake () {

		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.BOTTOM);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd(MoPubAds._interstitialOnExit);
	}




	void Start () {

		MoPubAds.showBanner();
	
		if(IsBack){
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		}
		Exitadd = false;
	}
	
	// Update is called once per frame
	private bool Exitadd;
	void Update () {

		         // Active exit Dialog

        if (Input.GetKeyDown (KeyCode.Escape)) {
			
			MoPubAds.showAd(MoPubAds._interstitialOnExit);

			// Every Escape press asks for the exit interstitial, but the first press in the app's
			// life only sets the static flag; from the second press on, the exit dialog opens and
			// the other buttons hide. Because the flag is static, a later visit to the menu opens
			// the dialog on the first press.
			if(!ads)
			{ads= true;
			}
			else
			{
            dialogexit.SetActive (true);
			fb.SetActive(false);
			exit.SetActive(false);
			play.SetActive(false);
			moreapps.SetActive(false);
			ads = true;
			}

		}
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Both tests must pass: a collider must lie under the pointer, and the button must have
		// gone down this frame, so holding it does not fire again.
		if ( Physics.Raycast(ray , out hit) && Input.GetMouseButtonDown(0)){
			
			Debug.Log(hit.collider.name);
			
			if( hit.collider.name== "play")
			{
				IsBack=true;
				Application.LoadLevel (Application.loadedLevel+1);
				hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				StartCoroutine (changecolor (hit.collider.gameObject));
			}
			
			if( hit.collider.name=="moreapps" ||  hit.collider.gameObject == moreapps )
			{
				hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				StartCoroutine (changecolor (hit.collider.gameObject));
				AGameUtils.moreAppsLink();
				
				
				
			}

			if( hit.collider.name== "feedback")
			{
				hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				StartCoroutine (changecolor (hit.collider.gameObject));
				AGameUtils.SendFeedbackMail();
			}

			if( hit.collider.name=="exit")
			{

				hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				StartCoroutine (changecolor (hit.collider.gameObject));

                dialogexit.SetActive (true);
				fb.SetActive(false);
				exit.SetActive(false);
				play.SetActive(false);
				moreapps.SetActive(false);
                
				
			}

			// Yes and No are matched by object reference, not by name; No reverses exactly what
			// the exit button and the Escape dialog turned off.
			if(hit.collider.gameObject== yes){
				
				Application.Quit();
			}
			if(hit.collider.gameObject== no){
				Debug.Log("quit");
				dialogexit.SetActive (false);
				fb.SetActive(true);
				exit.SetActive(true);
				play.SetActive(true);
				moreapps.SetActive(true);
			}

		}

	}
	//Change color of gui button
	IEnumerator changecolor(GameObject gob){
		
		yield return new WaitForSeconds (0.2f);
		gob.GetComponent<SpriteRenderer>().color = Color.white;
		
		
	}

}
