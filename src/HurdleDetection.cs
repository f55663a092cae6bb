/*
 * Tracks health for the object this sits on, draining it on collisions and while inside a trigger
 * named "Daylight Water", and shows it as an Image fill. Each collision plays a crash sound, and
 * hitting a Civilian-tagged object plays its death animation and starts GameFinish. When Hit
 * empties health, the body turns kinematic, its AudioSource is disabled, fire appears and
 * GameFinish later opens the camera's failure dialog.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class HurdleDetection : MonoBehaviour {

	public Image healthBar;
	public GameObject Fire;
	public GameObject warning;
	public AudioClip crashS;
	public AudioClip WaterFall;
	private float health = 100.0f;
	private float maxHealth = 100.0f;
	private float waterFallEnd;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	
	}

	public void OnCollisionEnter(Collision col) {

		audio.PlayOneShot(crashS);

		if(col.collider.tag == "Civilian")
				{
					col.gameObject.GetComponent<Animation>().Play("Death");
					col.gameObject.GetComponent<hoMove>().StopAllCoroutines();
					// Ends the game after 2 seconds whatever the health.
					StartCoroutine(GameFinish(2f));
				}
	}

	public void OnCollisionExit (Collision col) {
		// Each ended contact costs 5 health, so 20 separate contacts empty a full bar.
		Hit (5.0f);

	}
	void OnTriggerEnter(Collider colInfo) {
		if (colInfo.gameObject.name =="Daylight Water")
				{
					warning.SetActive(true);
					audio.PlayOneShot(WaterFall);
					// Stores when the clip ends so OnTriggerStay replays it only after it
					// finishes.
					waterFallEnd = Time.time + WaterFall.length;
				}

	}

	void OnTriggerStay(Collider colInfo) {
	if (colInfo.gameObject.name =="Daylight Water")
		{
			// Applied every physics step while inside, so at 50 steps a second this drains about 3
			// health a second.
			Hit (0.06f);
			// The clip starts again only once the last one has ended.
			if (Time.time >= waterFallEnd) {
				audio.PlayOneShot(WaterFall);
				waterFallEnd = Time.time + WaterFall.length;
			}
		}

	}

	void OnTriggerExit (Collider colInfo) {
		if (colInfo.gameObject.name =="Daylight Water")
				{
					warning.SetActive(false);
					audio.PlayOneShot(WaterFall);
				}
	}

	public void OnRefreshBtn () {
		// Lifts the object 3 units up, keeping x and z.
		this.transform.position = new Vector3 (transform.position.x,transform.position.y+3,transform.position.z);
	}

	public void Hit(float damage)
	{
		// Once health is at or below zero the wreck and its GameFinish have started: later hits
		// change nothing.
		if (health <= 0.0f)
			return;
		health -= damage;
		// At 40 health the bar shows 0.4.
		healthBar.fillAmount = health/maxHealth;
		if (health <= 0.0f) {
						GetComponent<Rigidbody>().isKinematic = true;
						GetComponent<AudioSource>().enabled = false;
						StartCoroutine ("GameFinish", 2.0f);
						Fire.SetActive(true);
				}
	}

	IEnumerator GameFinish(float delay)
	{
		yield return new WaitForSeconds (delay);

				GameObject.Find ("Main Camera").GetComponent<GameDialogs> ().Dia_Failed ();
	}
}
