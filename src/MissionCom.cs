/*
 * Ends a level when the bike enters this trigger while Destroyed is 0. It records the clear,
 * counts completions for ad pacing, and from then on OnGUI draws the results screen. That screen
 * reveals the stars stored under oneStar, twoStar and threeStar one by one and counts up this
 * run's coins. It freezes time after about four seconds and offers level select, next level and
 * retry, each of which enables the LoadingScreen and loads a scene.
 */
using UnityEngine;

public class MissionCom : MonoBehaviour {

	public GUIStyle label;
	public GUISkin missionComStyle;
	bool completed;
	float timer;
	public AudioSource celeb,bikeEngine;
	public Texture2D comBack;
	int shownCoins;
	float starTime;
	GameObject load;
	bool adbool,Comanalytic;
	private int levelNumber;
	// Use this for initialization
	void Start () {
		Comanalytic = true;
		// Level numbers are build indices minus two, so scene 5 stores its clear under Lev3Clear.
		levelNumber = Application.loadedLevel -2;
		adbool = true;
		load =GameObject.Find ("LoadingScreen");
		load.GetComponent<LoadingScreen> ().enabled = false;
		celeb.Play ();
		completed = false;
		// MissionCom starts at 0 in each scene and becomes 1 only on completion.
		PlayerPrefs.SetInt ("MissionCom",0);
		shownCoins = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		// Destroyed is set to 1 by hazard scripts such as ONCOLLEnter and RotatecutterLEft, so a
		// crashed bike reaching the trigger does not finish the level.
		if (col.gameObject.tag == "Bike" && PlayerPrefs.GetInt("Destroyed") == 0) {
			completed = true;
			PlayerPrefs.SetInt ("MissionCom",1);
			PlayerPrefs.SetInt("Lev"+levelNumber+"Clear",1);
			// adbool stops the completion counter and the ad calls from running again if the bike
			// re-enters the trigger.
			if(adbool == true){
				// SUA counts completions across sessions. On every second one (2, 4 and so on)
				// without NoAdsOk, LevelClear is set to 1.
				int i = PlayerPrefs.GetInt("SUA");
				
				i++;
				PlayerPrefs.SetInt ("SUA",i);

				if (i % 2 == 0 && PlayerPrefs.GetInt ("NoAdsOk") == 0) {

					PlayerPrefs.SetInt ("LevelClear",1);
					adbool = false;
				}
				adbool = false;
				AdsManager.Instance.showBanner ();
				
				AdsManager.Instance.ShowInterstitail ();
			}
			if(Comanalytic == true){
				Comanalytic = false;
				
			}
		}
	}
	void OnGUI(){
		if (completed == true) {
			bikeEngine.volume = 0;
			celeb.volume = 1;
			// OnGUI can run more than once per frame, and each run adds deltaTime. Once timeScale
			// is 0, deltaTime is 0, so both timers stop at about four seconds.
			timer +=Time.deltaTime;
			if(timer > 4){
				Time.timeScale = 0;
				
			}
			starTime += Time.deltaTime;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),comBack);
			// The stars appear after starTime passes 2, 3 and 4, but only those whose preference
			// flag is 1.
			if (PlayerPrefs.GetInt ("oneStar")==1 && starTime > 2) {
				GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.23f, Screen.width * 0.2f, Screen.height * 0.225f), string.Empty, missionComStyle.customStyles [34]);
								
						}
						if (PlayerPrefs.GetInt ("twoStar") == 1 && starTime > 3) {
								GUI.Button (new Rect (Screen.width * 0.41f, Screen.height * 0.21f, Screen.width * 0.2f, Screen.height * 0.225f), string.Empty, missionComStyle.customStyles [34]);
								
						}
						if (PlayerPrefs.GetInt ("threeStar") == 1 && starTime > 4) {
								GUI.Button (new Rect (Screen.width * 0.56f, Screen.height * 0.23f, Screen.width * 0.2f, Screen.height * 0.225f), string.Empty, missionComStyle.customStyles [34]);
								
						}

				// Level select and next level set timeScale back to 1 before loading, because the
				// value carries into the next scene.
				if(GUI.Button(new Rect(Screen.width*0.25f,Screen.height*0.39f,Screen.width*0.14f,Screen.height*0.165f),string.Empty,missionComStyle.customStyles[27])){
					Time.timeScale =1;
					load.GetComponent<LoadingScreen> ().enabled = true;
					Application.LoadLevel("LevelSelection");
					PlayerPrefs.SetInt("isload",1);
					completed = false;

				}
				if(GUI.Button(new Rect(Screen.width*0.45f,Screen.height*0.39f,Screen.width*0.14f,Screen.height*0.165f),string.Empty,missionComStyle.customStyles[28])){
					Time.timeScale =1;
					load.GetComponent<LoadingScreen> ().enabled = true;
					// The next level is the following build index.
					Application.LoadLevel(Application.loadedLevel +1);
					PlayerPrefs.SetInt("isload",1);
					completed = false;

				}
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.39f,Screen.width*0.14f,Screen.height*0.165f),string.Empty,missionComStyle.customStyles[29])){
					load.GetComponent<LoadingScreen> ().enabled = true;
					Application.LoadLevel(Application.loadedLevel);
					PlayerPrefs.SetInt("isload",1);
					completed = false;
				}
				int lapCoins = PlayerPrefs.GetInt("ThisLapCoin");
				if(shownCoins < lapCoins){
					// CeilToInt of any positive tiny value is 1, so the count climbs by one per
					// GUI pass until reaching lapCoins, also once the game is paused.
					shownCoins += Mathf.CeilToInt(Time.unscaledDeltaTime*0.00000000000000001f);					
				}
				GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.6f,Screen.width*0.2f,Screen.height*0.15f),string.Empty,missionComStyle.customStyles [23]);
				GUI.Label (new Rect (Screen.width * 0.5f, Screen.height * 0.62f, 0, 0), shownCoins.ToString(), label);
				// The size scales with the screen, so 1920x1080 gives round(3000 * 0.03) = 90.
				label.fontSize = Mathf.RoundToInt ((Screen.width + Screen.height) * 0.03f);
				label.normal.textColor = Color.white;
		}
	}

}
