using UnityEngine;

/// <summary>
/// Sits on the "Main Camera" of each level and opens the level's dialogs.
/// </summary>
public class GameDialogs : MonoBehaviour {

	public GameObject failedDialog, successDialog, pausedDialog, timesUpDialog;

	public void Dia_Failed(){
		failedDialog.SetActive(true);
	}

	public void Dia_Success(){
		successDialog.SetActive(true);
	}

	public void Dia_TimesUp(){
		timesUpDialog.SetActive(true);
	}

	public void Dia_Paused(bool show){
		pausedDialog.SetActive(show);
	}
}
