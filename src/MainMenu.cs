/*
 * Draws the main menu with immediate-mode GUI and picks one panel on each pass: home, options,
 * shop or the exit prompt. The choice depends on the options and exit flags and the ShopWind
 * preference. The mute state and the control scheme are stored in PlayerPrefs, and Start restores
 * the listener pause from the Musics key. Pressing play enables the LoadingScreen component and
 * sets isLoad, which stops all menu drawing while Garage loads.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public Texture2D mainback,optionBar,opMainBack,shopBack;
	public GUISkin skin;
	/// <summary>
	/// Musicmuted mirrors Musics == 1 and decides which of the two music toggle styles is drawn;
	/// options chooses the options panel.
	/// </summary>
	private bool options,Musicmuted,sfxMuted;
	public GUIStyle label;
	private GameObject load;
	private bool isLoad;
	private bool exit;
	public Texture2D exitBack,controlBack;

	void Start () 
	{
		AdsManager.Instance.hideBanner();
		if (PlayerPrefs.GetInt ("Musics") == 1) {
			AudioListener.pause = true;
		}
		else{AudioListener.pause = false;}
		exit = false;
		if (PlayerPrefs.GetInt ("NoAdsOk") == 1) {
			PlayerPrefs.SetInt ("Hide",1);

		}
		isLoad = false;
		// An object named LoadingScreen must exist in the scene, because Find returns null
		// otherwise and the next line would throw.
		load =GameObject.Find ("LoadingScreen");
		load.GetComponent<LoadingScreen> ().enabled = false;
		// Time.timeScale carries over between scene loads, so it is set back to 1 here.
		Time.timeScale =1; Musicmuted = PlayerPrefs.GetInt ("Musics") == 1; sfxMuted = false; options = false;

	}
	
	// Update is called once per frame
	void Update()
	{
		// Escape opens the exit prompt, and every other panel checks exit == false, so they stop
		// drawing while it is up.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			exit = true;
			PlayerPrefs.SetInt ("Hide",1);
		}
	}
	void OnGUI()
	{
		if (isLoad == false) {
						// The home panel draws only when the options panel is off, ShopWind is 0
						// and no exit prompt is open.
						if (options == false && PlayerPrefs.GetInt ("ShopWind") == 0 && exit == false) {
								GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), mainback);
								GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * -0.025f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, skin.customStyles [23]);
								GUI.Label (new Rect (Screen.width * 0.1f, Screen.height * 0.015f, 0, 0), PlayerPrefs.GetInt ("TotalCoins").ToString (), label);
								// The font scales with the screen, so 1920x1080 gives round(3000 *
								// 0.02) = 60. It is set after the label is drawn, so the size
								// takes effect on the next pass.
								label.fontSize = Mathf.RoundToInt ((Screen.width + Screen.height) * 0.02f);
								// GUI.Button returns true only on the pass where the click
								// happens, so each branch below runs once per click.
								if (GUI.Button (new Rect (Screen.width * 0.76f, Screen.height * 0.13f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [2])) {
										load.GetComponent<LoadingScreen> ().enabled = true;
										isLoad = true;
										PlayerPrefs.SetInt ("Hide",1);
										Application.LoadLevel ("Garage");
								}

								if (GUI.Button (new Rect (Screen.width * 0.725f, Screen.height * 0.27f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [3])) {
										options = true;
					PlayerPrefs.SetInt ("Hide",1);

								}
								if (GUI.Button (new Rect (Screen.width * 0.685f, Screen.height * 0.38f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [4])) {
										Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
								}
								if (GUI.Button (new Rect (Screen.width * 0.66f, Screen.height * 0.51f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, skin.customStyles [5])) {
					Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.hillclimb.bikestuntsracing");
								}
						
						}

						// The exit confirm hides the other panels, and its no returns to them.
						if (options == true && exit == false) {
								GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), opMainBack);
								GUI.DrawTexture (new Rect (Screen.width * 0.424f, Screen.height * (-0.001f), Screen.width * 0.58f, Screen.height * 1f), optionBar);
						GUI.DrawTexture (new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.6f, Screen.height * 0.6f), controlBack);

						// The two control buttons write opposite values to tiltON and buttonON, so
						// one scheme is on and the other off, and then they close the options
						// panel.
						if (GUI.Button (new Rect (Screen.width * 0.16f, Screen.height * 0.3f, Screen.width * 0.13f, Screen.height * 0.1f), string.Empty, skin.customStyles [55])) {

							PlayerPrefs.SetString("tiltON","true");
							PlayerPrefs.SetString("buttonON","false");
							options = false;

							}
						if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, skin.customStyles [56])) {

							PlayerPrefs.SetString("buttonON","true");
							PlayerPrefs.SetString("tiltON","false");
							options = false;

							}
										if (GUI.Button (new Rect (Screen.width * -0.001f, Screen.height * 0.82f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, skin.customStyles [25])) {

												options = false;
								

										}

										// Each toggle pair shares one rect and is gated by its
										// flag, so usually only one style shows. A click flips the
										// flag, and the other style appears from then on.
										if (Musicmuted == false &&GUI.Button (new Rect (Screen.width * 0.76f, Screen.height * 0.38f, Screen.width * 0.1f, Screen.height * 0.13f), string.Empty, skin.customStyles [6])) {
												Musicmuted = true;
												AudioListener.pause = true;
												PlayerPrefs.SetInt ("Musics", 1);
								
										}
										if (Musicmuted == true && GUI.Button (new Rect (Screen.width * 0.76f, Screen.height * 0.38f, Screen.width * 0.1f, Screen.height * 0.13f), string.Empty, skin.customStyles [7])) {
												Musicmuted = false;
												AudioListener.pause = false;
												PlayerPrefs.SetInt ("Musics", 0);
								
										}
										if (sfxMuted == false && GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.13f), string.Empty, skin.customStyles [6])) {
												sfxMuted = true;
												AudioListener.pause = true;
												PlayerPrefs.SetInt ("Musics", 1);
								
										}
										if (sfxMuted == true && GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.6f, Screen.width * 0.1f, Screen.height * 0.13f), string.Empty, skin.customStyles [7])) {
												sfxMuted = false;
												AudioListener.pause = false;
												PlayerPrefs.SetInt ("Musics", 0);
								
										}
						
						}

						// ShopWind is read from PlayerPrefs on every pass, and the back button
						// sets it to 0, which brings the home panel back.
						if (PlayerPrefs.GetInt ("ShopWind") == 1 && exit == false) {
								GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), shopBack);
								if (GUI.Button (new Rect (Screen.width * -0.001f, Screen.height * 0.82f, Screen.width * 0.15f, Screen.height * 0.18f), string.Empty, skin.customStyles [25])) {
										PlayerPrefs.SetInt ("ShopWind", 0);
						
								}
			
						}
						// The exit prompt draws over mainback. Yes calls Application.Quit, and No
						// clears exit so the panels it hid draw again.
						if(exit == true){
							GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), mainback);
							GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), exitBack);
							if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.45f,Screen.width*0.22f,Screen.height*0.26f),string.Empty,skin.customStyles[52])){
								Application.Quit();
							}
							if(GUI.Button(new Rect(Screen.width*0.6f,Screen.height*0.45f,Screen.width*0.22f,Screen.height*0.26f),string.Empty,skin.customStyles[53])){
								exit = false;
							}
						}

				}
		
	}
}
