/*
 * Activates the horse at the index saved under SelectedHorse, which reads as 0 when unset,
 * together with its matching control object. It deactivates every other horse and resets
 * Time.timeScale to 1 two seconds later.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	[Header("Selected Horse")]
	public GameObject[] selectedPlayer ;
	private int selected;
	public GameObject[] ControlSelector;
	private int other;
	void Start () {

		Invoke("ResetTimeScale",2f);

		for (int i = 0; i < selectedPlayer.Length; i++) {

			if(i== (PlayerPrefs.GetInt("SelectedHorse"))){

				selectedPlayer[i].SetActive(true);
				ControlSelector[i].SetActive(true);
				
			}else{
				selectedPlayer[i].SetActive(false);

			}





		}




	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ResetTimeScale () {
		Time.timeScale = 1;
	}
}
