/*
 * Awards points as this object passes through a chain of numbered trigger checkpoints, and the
 * length of the chain depends on the loaded scene index. Start sets the "Cash" PlayerPrefs key to
 * 0. Each OnTriggerEnter hit on checkpoint n adds 50, turns n off, enables the collider of
 * checkpoint n+1 and moves the shown guide arrow from arrows[n] to arrows[n+1]. The last
 * checkpoint of a scene instead freezes this body, hides the checkpoint, starts fireworks and
 * launches the GameFinish coroutine. After the delay that coroutine opens the success dialog and
 * writes the saved total into score. Each hit turns on only the following checkpoint's collider,
 * so this code itself never enables a checkpoint out of order.
 */
using UnityEngine;
using System.Collections;
 
/// <summary>
/// OnTriggerEnter only fires if this object or the entered one has a trigger collider and a
/// Rigidbody is involved; the finish steps also read this object's own Rigidbody and AudioSource.
/// </summary>
public class JeepDetection : MonoBehaviour {
 
	/// <summary>
	/// popUp must carry a legacy Animation component with a clip named "popUP", because every
	/// scored checkpoint plays it.
	/// </summary>
	public GameObject popUp ;
	/// <summary>
	/// Activated only in scene index 7 when the "RockWall" trigger is entered; nothing else here
	/// touches it.
	/// </summary>
	public GameObject FallingRock;
	/// <summary>
	/// Indexed by checkpoint number: hitting checkpoint n hides arrows[n] and shows arrows[n+1].
	/// The chains need at least 5 entries in scene 3, 7 in scene 4, 9 in scene 5, 10 in scene 6 and
	/// 12 in scene 7, or the access throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] arrows;
	/// <summary>
	/// Written only by GameFinish, once the finish delay has passed.
	/// </summary>
	public TextMesh score;
	
	/// <summary>
	/// Played once through this object's AudioSource when the rock wall trigger is hit.
	/// </summary>
	public AudioClip RockFall;

	// Use this for initialization
	void Start () {
	
		// Overwrites any "Cash" value PlayerPrefs kept from an earlier run, so the final total
		// counts only checkpoints passed since this object started.
		PlayerPrefs.SetInt("Cash", 0);
		
		// Reads back 0 right after the reset.
		Debug.Log (PlayerPrefs.GetInt("Cash"));
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Branches first on Application.loadedLevel and then on the exact name of the entered object.
	/// Scene indexes outside 3 to 7, and names that match no checkpoint, do nothing. The name tests
	/// are separate ifs, but an object has one name, so at most one block runs per call. Example in
	/// scene 3: hits on "0" through "4" each add 50, giving 250 when "4" is reached.
	/// </summary>
	void OnTriggerEnter(Collider colInfo){
		
	
		// Scene 3 chain: checkpoints "0" to "4", with "4" as the finish.
		if (Application.loadedLevel == 3) {
			// Pattern for every checkpoint below the last one, repeated in each scene branch with
			// only the numbers changed.
			if (colInfo.gameObject.name=="0") {
			
				Debug.Log("trigger");
			
				popUp.animation.Play("popUP");
			
				// Read, add, write on the PlayerPrefs key: after the Start reset the stored value
				// goes 50, 100, 150 and so on, one step per checkpoint.
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
			
				Debug.Log (PlayerPrefs.GetInt("Cash"));
			
				// Turning the collider off keeps the same checkpoint from scoring twice if another
				// trigger event arrives before the object is deactivated below.
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
			
				// GameObject.Find returns only active objects, so checkpoint "1" must already be
				// active in the scene for this lookup to work. It searches the whole scene by
				// name, so any other object named "1" could be the one returned.
				GameObject.Find("1").GetComponent<BoxCollider>().enabled = true;
			
				// The arrow for the checkpoint just passed goes off and the one pointing at the
				// next checkpoint comes on.
				arrows[0].SetActive(false);
				arrows[1].SetActive(true);
			
			
				// Deactivation comes last, after the checkpoint's own collider has been switched
				// off.
				colInfo.gameObject.SetActive(false);
			}
			
			
			if (colInfo.gameObject.name=="1") {
			
				Debug.Log("trigger");
			
				popUp.animation.Play("popUP");
			
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
			
				Debug.Log (PlayerPrefs.GetInt("Cash"));
			
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
			
				GameObject.Find("2").GetComponent<BoxCollider>().enabled = true;
			
				arrows[1].SetActive(false);
				arrows[2].SetActive(true);
			
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="2") {
			
				Debug.Log("trigger");
			
				popUp.animation.Play("popUP");
			
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
			
				Debug.Log (PlayerPrefs.GetInt("Cash"));
			
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
			
				GameObject.Find("3").GetComponent<BoxCollider>().enabled = true;
			
				arrows[2].SetActive(false);
				arrows[3].SetActive(true);
			
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="3") {
			
				Debug.Log("trigger");
			
				popUp.animation.Play("popUP");
			
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
			
				Debug.Log (PlayerPrefs.GetInt("Cash"));
			
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
			
				GameObject.Find("4").GetComponent<BoxCollider>().enabled = true;
			
				arrows[3].SetActive(false);
				arrows[4].SetActive(true);
			
				colInfo.gameObject.SetActive(false);
			}
			
			// Scene 3 finish: it still scores 50, but instead of enabling a next checkpoint it
			// ends the run.
			if (colInfo.gameObject.name=="4") {
			
				Debug.Log("trigger");
			
				popUp.animation.Play("popUP");
			
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
			
				Debug.Log (PlayerPrefs.GetInt("Cash"));
			
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;

				// Looks up an object named "Fireworks" and turns on its legacy ParticleRenderer;
				// like the other Find calls, it needs that object to be active.
				GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().enabled=true;
				// The string form of StartCoroutine passes 1.5 as the single delay argument, so
				// the success dialog opens 1.5 seconds after this hit.
				StartCoroutine("GameFinish",1.5f);
			
				arrows[4].SetActive(false);
				
				// A kinematic Rigidbody is no longer moved by physics, so this object stays where
				// it reached the finish.
				GetComponent<Rigidbody>().isKinematic = true;
			
				// Unlike the earlier checkpoints, the final one is not deactivated. Its first
				// child is hidden and its mesh renderer switched off, so it needs at least one
				// child and a MeshRenderer.
				colInfo.transform.GetChild(0).gameObject.SetActive(false);
				colInfo.gameObject.GetComponent<MeshRenderer>().enabled=false;

				// Disabling this object's AudioSource stops whatever it was playing once the run
				// is over.
				GetComponent<AudioSource>().enabled=false;

			}
		}

		else 	if (Application.loadedLevel == 4) {
			// Scene 4 chain: checkpoints "0" to "6", seven hits worth 350 in total, with "6" as
			// the finish.
			if (colInfo.gameObject.name=="0") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("1").GetComponent<BoxCollider>().enabled = true;
				
				// Same arrow swap as in scene 3; each scene supplies its own arrows array in the
				// Inspector.
				arrows[0].SetActive(false);
				arrows[1].SetActive(true);
				
				
				colInfo.gameObject.SetActive(false);
			}
			
			
			if (colInfo.gameObject.name=="1") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("2").GetComponent<BoxCollider>().enabled = true;
				
				arrows[1].SetActive(false);
				arrows[2].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="2") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("3").GetComponent<BoxCollider>().enabled = true;
				
				arrows[2].SetActive(false);
				arrows[3].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="3") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("4").GetComponent<BoxCollider>().enabled = true;
				
				arrows[3].SetActive(false);
				arrows[4].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="4") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				// First step past scene 3's length: here "4" hands over to checkpoint "5" instead
				// of finishing.
				GameObject.Find("5").GetComponent<BoxCollider>().enabled = true;
				
				arrows[4].SetActive(false);
				arrows[5].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="5") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("6").GetComponent<BoxCollider>().enabled = true;
				
				arrows[5].SetActive(false);
				arrows[6].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			// Scene 4 finish, with the same finishing steps as scene 3's "4", reading arrows[6].
			if (colInfo.gameObject.name=="6") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().enabled=true;
				// Same 1.5 second delay before the success dialog.
				StartCoroutine("GameFinish",1.5f);
				
				arrows[6].SetActive(false);
				
				GetComponent<Rigidbody>().isKinematic = true;
				
				colInfo.transform.GetChild(0).gameObject.SetActive(false);
				colInfo.gameObject.GetComponent<MeshRenderer>().enabled=false;
				
				GetComponent<AudioSource>().enabled=false;
				
			}
		}
			
		else 	if (Application.loadedLevel == 5) {
			// Scene 5 chain: checkpoints "0" to "8", nine hits worth 450 in total, with "8" as the
			// finish.
			if (colInfo.gameObject.name=="0") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("1").GetComponent<BoxCollider>().enabled = true;
				
				// arrows[0] is hidden on the first hit, so it is the arrow shown while checkpoint
				// "0" is pending.
				arrows[0].SetActive(false);
				arrows[1].SetActive(true);
				
				
				colInfo.gameObject.SetActive(false);
			}
			
			
			if (colInfo.gameObject.name=="1") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("2").GetComponent<BoxCollider>().enabled = true;
				
				arrows[1].SetActive(false);
				arrows[2].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="2") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("3").GetComponent<BoxCollider>().enabled = true;
				
				arrows[2].SetActive(false);
				arrows[3].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="3") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("4").GetComponent<BoxCollider>().enabled = true;
				
				arrows[3].SetActive(false);
				arrows[4].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="4") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("5").GetComponent<BoxCollider>().enabled = true;
				
				arrows[4].SetActive(false);
				arrows[5].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="5") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("6").GetComponent<BoxCollider>().enabled = true;
				
				arrows[5].SetActive(false);
				arrows[6].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="6") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				// Hands over to checkpoint "7", which exists from scene 5 on.
				GameObject.Find("7").GetComponent<BoxCollider>().enabled = true;
				
				arrows[6].SetActive(false);
				arrows[7].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="7") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("8").GetComponent<BoxCollider>().enabled = true;
				
				arrows[7].SetActive(false);
				arrows[8].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			// Scene 5 finish: the total stands at 450 here when every checkpoint was scored once
			// after Start.
			if (colInfo.gameObject.name=="8") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().enabled=true;
				
				// Starts the delayed finish; GameFinish later reads the total that is stored at
				// this point.
				StartCoroutine("GameFinish",1.5f);
				
				arrows[8].SetActive(false);
				
				GetComponent<Rigidbody>().isKinematic = true;
				
				// Needs a child at index 0 on this final checkpoint, as in the other scenes.
				colInfo.transform.GetChild(0).gameObject.SetActive(false);
				colInfo.gameObject.GetComponent<MeshRenderer>().enabled=false;
				
				GetComponent<AudioSource>().enabled=false;
				
			}
		}
		else 	if (Application.loadedLevel == 6) {
			// Scene 6 chain: checkpoints "0" to "9", ten hits worth 500 in total, with "9" as the
			// finish.
			if (colInfo.gameObject.name=="0") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("1").GetComponent<BoxCollider>().enabled = true;
				
				arrows[0].SetActive(false);
				arrows[1].SetActive(true);
				
				
				colInfo.gameObject.SetActive(false);
			}
			
			
			if (colInfo.gameObject.name=="1") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("2").GetComponent<BoxCollider>().enabled = true;
				
				arrows[1].SetActive(false);
				arrows[2].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="2") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("3").GetComponent<BoxCollider>().enabled = true;
				
				arrows[2].SetActive(false);
				arrows[3].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="3") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("4").GetComponent<BoxCollider>().enabled = true;
				
				arrows[3].SetActive(false);
				arrows[4].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="4") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("5").GetComponent<BoxCollider>().enabled = true;
				
				arrows[4].SetActive(false);
				arrows[5].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="5") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("6").GetComponent<BoxCollider>().enabled = true;
				
				arrows[5].SetActive(false);
				arrows[6].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="6") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("7").GetComponent<BoxCollider>().enabled = true;
				
				arrows[6].SetActive(false);
				arrows[7].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="7") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("8").GetComponent<BoxCollider>().enabled = true;
				
				arrows[7].SetActive(false);
				arrows[8].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="8") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				// Checkpoint "9" exists only in scenes 6 and 7.
				GameObject.Find("9").GetComponent<BoxCollider>().enabled = true;
				
				arrows[8].SetActive(false);
				arrows[9].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			// Scene 6 finish, reading arrows[9], the last entry this branch uses.
			if (colInfo.gameObject.name=="9") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().enabled=true;
				
				
				// Coroutine started by name, so renaming GameFinish would stop the finish dialog
				// from opening.
				StartCoroutine("GameFinish",1.5f);
				
				arrows[9].SetActive(false);
				
				GetComponent<Rigidbody>().isKinematic = true;
				
				colInfo.transform.GetChild(0).gameObject.SetActive(false);
				colInfo.gameObject.GetComponent<MeshRenderer>().enabled=false;
				
				GetComponent<AudioSource>().enabled=false;
				
			}
		}
		else 	if (Application.loadedLevel == 7) {

			// Scene 7 chain: checkpoints "0" to "11", twelve hits worth 600 in total, plus a
			// "RockWall" trigger that scores nothing.
			if (colInfo.gameObject.name=="0") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("1").GetComponent<BoxCollider>().enabled = true;
				
				arrows[0].SetActive(false);
				arrows[1].SetActive(true);
				
				
				colInfo.gameObject.SetActive(false);
			}
			
			
			if (colInfo.gameObject.name=="1") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("2").GetComponent<BoxCollider>().enabled = true;
				
				arrows[1].SetActive(false);
				arrows[2].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="2") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("3").GetComponent<BoxCollider>().enabled = true;
				
				arrows[2].SetActive(false);
				arrows[3].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="3") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("4").GetComponent<BoxCollider>().enabled = true;
				
				arrows[3].SetActive(false);
				arrows[4].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="4") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("5").GetComponent<BoxCollider>().enabled = true;
				
				arrows[4].SetActive(false);
				arrows[5].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="5") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("6").GetComponent<BoxCollider>().enabled = true;
				
				arrows[5].SetActive(false);
				arrows[6].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="6") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("7").GetComponent<BoxCollider>().enabled = true;
				
				arrows[6].SetActive(false);
				arrows[7].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="7") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("8").GetComponent<BoxCollider>().enabled = true;
				
				arrows[7].SetActive(false);
				arrows[8].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="8") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("9").GetComponent<BoxCollider>().enabled = true;
				
				arrows[8].SetActive(false);
				arrows[9].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			if (colInfo.gameObject.name=="9") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				// Names are compared as whole strings, so "10" never matches the "1" test above
				// and gets its own block.
				GameObject.Find("10").GetComponent<BoxCollider>().enabled = true;
				
				arrows[9].SetActive(false);
				arrows[10].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			// Two-digit checkpoint names appear only in this scene branch.
			if (colInfo.gameObject.name=="10") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("11").GetComponent<BoxCollider>().enabled = true;
				
				arrows[10].SetActive(false);
				arrows[11].SetActive(true);
				
				colInfo.gameObject.SetActive(false);
			}
			
			// Scene 7 finish: the last of twelve checkpoints, bringing the run to 600.
			if (colInfo.gameObject.name=="11") {
				
				Debug.Log("trigger");
				
				popUp.animation.Play("popUP");
				
				PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+50);
				
				Debug.Log (PlayerPrefs.GetInt("Cash"));
				
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				
				GameObject.Find("Fireworks").GetComponent<ParticleRenderer>().enabled=true;
				
				// Same delayed finish as in the other scenes.
				StartCoroutine("GameFinish",1.5f);
				
				arrows[11].SetActive(false);
				
				// Stops this body in place before its sound and the checkpoint's visuals are
				// turned off.
				GetComponent<Rigidbody>().isKinematic = true;
				
				GetComponent<AudioSource>().enabled=false;
				
				colInfo.transform.GetChild(0).gameObject.SetActive(false);
				colInfo.gameObject.GetComponent<MeshRenderer>().enabled=false;
				
				GetComponent<AudioSource>().enabled=false;
				
			}

			// Rock wall event: shakes the camera tagged MainCamera through CameraShake.tween, then
			// disables its own collider so it fires only once. It also shows FallingRock and plays
			// RockFall, but adds no cash and leaves the arrows alone.
			if (colInfo.gameObject.name=="RockWall") {
				GameObject.FindWithTag("MainCamera").GetComponent<CameraShake>().tween();
				colInfo.gameObject.GetComponent<BoxCollider>().enabled = false;
				FallingRock.SetActive(true);
				// audio is the legacy shortcut to this object's AudioSource; PlayOneShot plays
				// RockFall without replacing the source's assigned clip.
				audio.PlayOneShot(RockFall);
			}
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Waits delay seconds, 1.5 in every call, and then opens the success screen with the level total.
	/// </summary>
	IEnumerator GameFinish(float delay){
	
		// WaitForSeconds counts scaled time, so a Time.timeScale of 0 keeps this waiting.
		yield return new WaitForSeconds(delay);
		
		// Finds the camera by the object name "Main Camera", not by the tag the rock wall branch
		// uses, and calls Dia_Success on its GameDialogs component.
		GameObject.Find("Main Camera").GetComponent<GameDialogs>().Dia_Success();
		
		// The total is read after the wait, so it includes every 50-point award of this run, for
		// example 600 after all twelve scene 7 checkpoints.
		score.text= "Total Points Earned = "+PlayerPrefs.GetInt("Cash").ToString();
	}
	
}
