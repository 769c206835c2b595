/*
 * Runs the title screen. Update blinks tapObj by toggling it every half second. playBtnClick shows
 * the loading object, asks for an interstitial ad after three seconds and loads MainMenu after
 * six.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class TapTC : MonoBehaviour {

	public GameObject tapObj;
	public GameObject LoadingGO;
	float timer,timer2;
	bool tapShown;
	// Use this for initialization
	void Start () {
		// Invoke counts in scaled time, so timeScale is set to 1 to make the delayed calls in
		// playBtnClick fire.
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("gonow", 0);
		PlayerPrefs.Save ();
		tapShown = true;
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if (timer > 0.5f) {
			if(tapShown == true){
				tapObj.SetActive(false);
				tapShown = false;
				timer = 0;
			}
			else if(tapShown== false){
				tapObj.SetActive(true);
				tapShown = true;
				timer = 0;
			}	
		}
	}

	public void playBtnClick()
	{
		LoadingGO.SetActive (true);
		Invoke ("adShow", 3f);
		Invoke ("LoadLevelN", 6f);
	}

	public void adShow(){
		AdsManager.Instance.ShowInterstitail ();
	}
	public void LoadLevelN(){
		Application.LoadLevel ("MainMenu");
	}
}
