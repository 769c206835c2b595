/*
 * Draws a full-screen level-select map with IMGUI and loads the scene the player picks. Level 1
 * and the "Garage" button always load, while each later level button loads only when the previous
 * level's "LevNClear" PlayerPrefs key equals 1. That same key also chooses the style of a second,
 * smaller button drawn over each level button: its own customStyles entry when cleared, or the
 * shared customStyles[21] when not. Start disables the LoadingScreen component; every successful
 * pick re-enables it, sets isload so the map stops drawing, writes "Hide" = 1 and calls
 * Application.LoadLevel.
 */
using UnityEngine;

public class SelectionLevel : MonoBehaviour {

	/// <summary>
	/// Drawn stretched over the whole screen as the map background.
	/// </summary>
	public Texture2D selectionBAck;
	public Texture2D comingSoon;
	/// <summary>
	/// OnGUI indexes customStyles 8 to 21 and 25, so the skin needs at least 26 custom styles or
	/// drawing throws IndexOutOfRangeException.
	/// </summary>
	public GUISkin skin;
	public Texture2D label;
	public Texture2D gameName;




	/// <summary>
	/// Found by name in Start; the scene must contain an object called "LoadingScreen" with a
	/// LoadingScreen component, otherwise Start throws on the null result.
	/// </summary>
	GameObject load;
	/// <summary>
	/// Once true, OnGUI draws nothing, so the map disappears while the chosen scene loads; nothing
	/// here sets it back to false.
	/// </summary>
	bool isload;



	// Use this for initialization
	void Start () {

		// Resets the crash counter that destroyBike increments on each crash, so the count starts
		// over whenever this map is entered.
		PlayerPrefs.SetInt ("adCounting", 0);
		PlayerPrefs.Save ();
		isload = false;
		load = GameObject.Find ("LoadingScreen");
		// The loading screen stays off until a level or the garage is chosen.
		load.GetComponent<LoadingScreen> ().enabled = false;

		// Restores normal time speed in case the scene that led here left time scaled or stopped.
		Time.timeScale = 1f;


	}
	
	// Update is called once per frame
	void Update () {
		
	}




	/// <summary>
	/// IMGUI can call this several times per frame for layout and repaint, and GUI.Button returns
	/// true only during the click event, so scene loads happen in that pass alone.
	/// </summary>
	void OnGUI(){
		

			if (!isload) {



			// Drawn first so every button renders on top of it.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), selectionBAck);



			// Rects are fractions of the screen, e.g. at 1920x1080 this is x=288, y=810, w=134.4,
			// h=108. Level 1 checks no clear key, so it is always playable.
			if (GUI.Button (new Rect ((Screen.width * 0.15f), (Screen.height * 0.75f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					load.GetComponent<LoadingScreen> ().enabled = true;
					isload = true;
					PlayerPrefs.SetInt ("Hide", 1);
					// The scene change completes at the end of the frame, so the remaining buttons
					// in this OnGUI call are still drawn; isload stops later calls.
					Application.LoadLevel ("Level1");
				}
			// Return value is ignored: this smaller button is only drawn over the level 1 button.
			GUI.Button (new Rect ((Screen.width * 0.175f), (Screen.height * 0.76f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [8]);

				//LEVEL2
				if (GUI.Button (new Rect ((Screen.width * 0.305f), (Screen.height * 0.68f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					// A click on a locked level is swallowed with no feedback. PlayerPrefs.GetInt
					// returns 0 for a missing key, so on a fresh install only levels 1 and garage
					// open.
					if (PlayerPrefs.GetInt ("Lev1Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level2");
					}


				}

				// Uses the same key as the gate above, so the overlay always matches whether the
				// button underneath will load.
				if (PlayerPrefs.GetInt ("Lev1Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.3300f), (Screen.height * 0.69f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [9]);
				} else {
					// Locked overlay uses a slightly different rect (wider, shorter, offset) than
					// the unlocked one.
					GUI.Button (new Rect ((Screen.width * 0.329f), (Screen.height * 0.697f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}





				//LEVEL3


				if (GUI.Button (new Rect ((Screen.width * 0.305f), (Screen.height * 0.54f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					// Same pattern as level 2: level N requires "Lev(N-1)Clear" == 1, and the
					// unlocked overlay style index is N + 7.
					if (PlayerPrefs.GetInt ("Lev2Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level3");
					}
				}

				// Display check mirrors the gate on "Lev2Clear".
				if (PlayerPrefs.GetInt ("Lev2Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.3285f), (Screen.height * 0.55f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [10]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.328f), (Screen.height * 0.557f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}



				//LEVEL4



				if (GUI.Button (new Rect ((Screen.width * 0.22f), (Screen.height * 0.375f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					if (PlayerPrefs.GetInt ("Lev3Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level4");
					}
				}

				if (PlayerPrefs.GetInt ("Lev3Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.245f), (Screen.height * 0.385f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [11]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.243f), (Screen.height * 0.390f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}



				//LEVEL5


				if (GUI.Button (new Rect ((Screen.width * 0.105f), (Screen.height * 0.256f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {

					// Levels 5 to 7 sit in a row at the same height (0.256), differing only in x.
					if (PlayerPrefs.GetInt ("Lev4Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level5");
					}
				}
				if (PlayerPrefs.GetInt ("Lev4Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.130f), (Screen.height * 0.265f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [12]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.128f), (Screen.height * 0.273f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}

				//LEVEL6



				if (GUI.Button (new Rect ((Screen.width * 0.245f), (Screen.height * 0.256f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					if (PlayerPrefs.GetInt ("Lev5Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level6");
					}
				}
				if (PlayerPrefs.GetInt ("Lev5Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.270f), (Screen.height * 0.265f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [13]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.268f), (Screen.height * 0.273f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}
				//LEVEL7



				if (GUI.Button (new Rect ((Screen.width * 0.4f), (Screen.height * 0.256f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					if (PlayerPrefs.GetInt ("Lev6Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level7");
					}
				}
				if (PlayerPrefs.GetInt ("Lev6Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.425f), (Screen.height * 0.265f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [14]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.4235f), (Screen.height * 0.273f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}




				//LEVEL8


				if (GUI.Button (new Rect ((Screen.width * 0.550f), (Screen.height * 0.170f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					if (PlayerPrefs.GetInt ("Lev7Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level8");
					}
				}
				if (PlayerPrefs.GetInt ("Lev7Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.5750f), (Screen.height * 0.185f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [15]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.573f), (Screen.height * 0.187f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}




				//LEVEL9

				if (GUI.Button (new Rect ((Screen.width * 0.670f), (Screen.height * 0.290f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					if (PlayerPrefs.GetInt ("Lev8Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level9");
					}
				}
				if (PlayerPrefs.GetInt ("Lev8Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.695f), (Screen.height * 0.300f), (Screen.width * 0.02f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [16]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.693f), (Screen.height * 0.305f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}



				//LEVEL10


				if (GUI.Button (new Rect ((Screen.width * 0.815f), (Screen.height * 0.290f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					// From level 10 on, the unlocked overlay is 0.03 of the width instead of 0.02.
					if (PlayerPrefs.GetInt ("Lev9Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level10");
					}
				}
				if (PlayerPrefs.GetInt ("Lev9Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.8350f), (Screen.height * 0.295f), (Screen.width * 0.03f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [17]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.839f), (Screen.height * 0.305f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}




				//LEVEL11


				if (GUI.Button (new Rect ((Screen.width * 0.845f), (Screen.height * 0.150f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					if (PlayerPrefs.GetInt ("Lev10Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level11");
					}
				}
				if (PlayerPrefs.GetInt ("Lev10Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.8650f), (Screen.height * 0.160f), (Screen.width * 0.03f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [18]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.869f), (Screen.height * 0.170f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}




				//LEVEL12


				if (GUI.Button (new Rect ((Screen.width * 0.930f), (Screen.height * 0.080f), (Screen.width * 0.07f), (Screen.height * 0.1f)), string.Empty, skin.customStyles [20])) {
					// Placed at x 0.93 with width 0.07, so the button reaches exactly the right
					// screen edge.
					if (PlayerPrefs.GetInt ("Lev11Clear") == 1) {
						load.GetComponent<LoadingScreen> ().enabled = true;
						isload = true;
						PlayerPrefs.SetInt ("Hide", 1);
						Application.LoadLevel ("Level12");
					}
				}
				if (PlayerPrefs.GetInt ("Lev11Clear") == 1) {
					GUI.Button (new Rect ((Screen.width * 0.950f), (Screen.height * 0.090f), (Screen.width * 0.03f), (Screen.height * 0.05f)), string.Empty, skin.customStyles [19]);
				} else {
					GUI.Button (new Rect ((Screen.width * 0.954f), (Screen.height * 0.100f), (Screen.width * 0.025f), (Screen.height * 0.04f)), string.Empty, skin.customStyles [21]);
				}







				// Garage is always reachable. Its x of -0.001 starts it just off the left edge
				// (about -1.9 px at 1920 wide), and 0.82 + 0.18 makes it end exactly at the bottom
				// edge.
				if (GUI.Button (new Rect ((Screen.width * -0.001f), (Screen.height * 0.82f), (Screen.width * 0.15f), (Screen.height * 0.18f)), string.Empty, skin.customStyles [25])) {
					// Follows the same loading sequence as the level buttons.
					load.GetComponent<LoadingScreen> ().enabled = true;
					isload = true;
					PlayerPrefs.SetInt ("Hide", 1);
					Application.LoadLevel ("Garage");
				}

			}
		
	}
}
