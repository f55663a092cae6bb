/*
 * Counts down the level's time limit and shows it as remaining over total. A click whose ray hits
 * the pause button opens the pause dialog, hides the button and canvas, and sets Time.timeScale to
 * 0. When the remaining time drops below zero, it opens the time-up dialog on the main camera once
 * and requests an interstitial. startmission enables this component after its countdown.
 */
using UnityEngine;
using System.Collections;

public class TimeController : MonoBehaviour
{
    public TextMesh timeTM;

    public float timeToCompleteLevel;
	public  static bool isTimeOver;
    public  static bool isGamePaused;

    public GameObject buttonPaused;
    public Camera cam;

   
    /// <summary>
    /// Indexed by the loaded scene's build index, so scenes 0 to 2 get 0 seconds, and a 0 drops
    /// below zero on the first unpaused frame. Scenes past index 21 have no entry.
    /// </summary>
    int[] timeToCompleteLevels = { 0, 0, 0, 100, 100, 100, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180, 180 };
    private RaycastHit hit;
    private Ray ray;

	private bool checkIt ;
	public GameObject Canvus;

    void Awake()
    {
        MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
    }

     void Start()
    {  
        GetComponent<AudioSource>().loop = true;
        timeToCompleteLevel = timeToCompleteLevels[Application.loadedLevel];
        checkIt = false;
        isTimeOver = false; 
        isGamePaused = false;
    }

   void Update()
    {
        ray = cam.ScreenPointToRay(Input.mousePosition);

        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == buttonPaused)
        {
            MoPubAds.showBanner();
            GetComponent<GameDialogs>().Dia_Paused(true);
            isGamePaused = true;
            buttonPaused.SetActive(false);
            Canvus.SetActive(false);
            Time.timeScale =0;
        }
        // The pause flag stops the countdown, and a time scale of 0 makes deltaTime 0 as well.
        if(timeToCompleteLevel >= 0 && !isGamePaused)
        {
            timeToCompleteLevel -= Time.deltaTime;
            
        }

        // isTimeOver latches, so the dialog and ad fire only on the first frame below zero.
        if (timeToCompleteLevel < 0 && !isTimeOver)
        {
            GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
            isTimeOver = true;
        }

        // The cast truncates toward zero: 95.7 left of 100 shows "95/100", and -0.3 shows "0/100".
        timeTM.text = ((int)timeToCompleteLevel).ToString() + "/" + timeToCompleteLevels[Application.loadedLevel].ToString();
    }

    IEnumerator Delay(float t)
    {
        yield return new WaitForSeconds(t);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
    }
}
