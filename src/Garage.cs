/*
 * Bike-selection screen drawn with immediate-mode GUI. bikeValue (1–5) picks the shown bike, and
 * the arrows step through it. Back loads MainMenu. The confirm button saves BikeSelected and loads
 * LevelSelection. Bikes 2 and 3 are bought from TotalCoins, with ownership stored as purchase1 ==
 * 1 and purchase2 == 3. Every scene change first enables the LoadingScreen component and sets
 * isload.
 */
using UnityEngine;

public class Garage : MonoBehaviour {


	public GUISkin skin;
	public GUIStyle label;

	/// <summary>
	/// Once true, OnGUI draws nothing, so no further button can start a second load.
	/// </summary>
	bool isload;
	GameObject load;
	int bikeValue;

	/// <summary>
	/// Width fraction for the corner buttons and the unselected thumbnails, which also use it as
	/// their height fraction.
	/// </summary>
	float buttonSize;

	int bike2Cost;
	int bike3Cost;

	// Texture
	public Texture2D back;

	void Start () {
		bike2Cost = 300;
		bike3Cost = 800;
		bikeValue = 1;
		buttonSize = 0.17f;
		isload = false;
		// Needs a scene object named LoadingScreen with that component; Find returns null
		// otherwise and the next line throws. The screen stays hidden until a load begins.
		load = GameObject.Find ("LoadingScreen");
		load.GetComponent<LoadingScreen> ().enabled = false;
	}
	
	void Update () {
		// Font scales with screen size: 1280+720 gives 40.
		label.fontSize = Mathf.RoundToInt ((Screen.width + Screen.height) * 0.02f);
	}

	void OnGUI()
	{
		if (!isload) {

			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),back);

			//BACK BUTTON
			if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * buttonSize, Screen.height * 0.15f), string.Empty, skin.customStyles[47]))
			{
				load.GetComponent<LoadingScreen>().enabled = true;
				isload = true;
				Application.LoadLevel ("MainMenu");
			}

			//YES
			if(bikeValue == 1 || PlayerPrefs.GetInt("purchase1") == 1 && bikeValue == 2 || PlayerPrefs.GetInt("purchase2") == 3 && bikeValue == 3)
			{
				if(GUI.Button (new Rect (Screen.width * 0.825f, Screen.height * 0.01f, Screen.width * buttonSize, Screen.height * 0.15f), string.Empty, skin.customStyles[48]))
				{
					load.GetComponent<LoadingScreen>().enabled = true;
					isload = true;
					Application.LoadLevel ("LevelSelection");
					// These writes still run after LoadLevel, since the method carries on to its
					// end.
					PlayerPrefs.SetInt("BikeSelected", bikeValue);
					PlayerPrefs.Save();
				}
			}

			//LEFT
			if(bikeValue != 1)
			{
				if(GUI.Button (new Rect (Screen.width * 0.01f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.18f), string.Empty, skin.customStyles[44]))
				{
					bikeValue -= 1;
				}
			}

			//RIGHT
			if(bikeValue != 5)
			{
				if(GUI.Button (new Rect (Screen.width * 0.85f, Screen.height * 0.4f, Screen.width * 0.14f, Screen.height * 0.18f), string.Empty, skin.customStyles[45]))
				{
					bikeValue += 1;
				}
			}

			//DEVEL BIKE
			if(bikeValue == 1)
			{
				// Return values are ignored, so these buttons only display: a large preview plus
				// an enlarged thumbnail for the selected bike.
				GUI.Button(new Rect(Screen.width * 0.315f, Screen.height * 0.28f, Screen.width * 0.44f,Screen.height * 0.4f), string.Empty, skin.customStyles[38]);
				GUI.Button (new Rect (Screen.width * 0.032f, Screen.height * 0.825f, Screen.width * 0.19f, Screen.height * 0.19f), string.Empty, skin.customStyles[38]);
			}
			else
			{
				// Unselected bikes show a smaller thumbnail in their slot along the bottom.
				GUI.Button (new Rect (Screen.width * 0.032f, Screen.height * 0.825f, Screen.width * buttonSize, Screen.height * buttonSize), string.Empty, skin.customStyles[38]);
			}

			//QUADRO BIKE
			if(bikeValue == 2)
			{
				//CHECK
				if(PlayerPrefs.GetInt("purchase1") == 0)
				{
					if(GUI.Button(new Rect(Screen.width * 0.21f,Screen.height * 0.2f,Screen.width * 0.17f,Screen.height * 0.22f), string.Empty, skin.customStyles[49]))
					{
						// A balance of at least the price buys the bike; less sends the player to
						// the main menu with ShopWind set.
						if(PlayerPrefs.GetInt("TotalCoins") >= bike2Cost)
						{
							// The price is deducted and ownership is set before Save, so both
							// persist together.
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - bike2Cost);
							PlayerPrefs.SetInt("purchase1", 1);
							PlayerPrefs.Save();
						}
						else
						{
							load.GetComponent<LoadingScreen>().enabled = true;
							isload = true;
							// ShopWind is written before MainMenu loads, for that scene to read.
							PlayerPrefs.SetInt("ShopWind", 1);
							Application.LoadLevel ("MainMenu");
						}
					}
				}


				GUI.Button (new Rect (Screen.width * 0.315f, Screen.height * 0.28f, Screen.width * 0.44f, Screen.height * 0.4f), string.Empty, skin.customStyles[39]);
				GUI.Button (new Rect (Screen.width * 0.232f, Screen.height * 0.825f, Screen.width * 0.19f, Screen.height * 0.19f), string.Empty, skin.customStyles[39]);

				// The price tag (style 23 backing plus the cost) stays until the bike is bought.
				if(PlayerPrefs.GetInt("purchase1") == 0)
				{
					GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.63f, Screen.width * 0.19f, Screen.height * 0.145f), string.Empty, skin.customStyles[23]);
					GUI.Label (new Rect (Screen.width * .505f, Screen.height * .665f, Screen.width * 0.19f, Screen.height * 0.145f), bike2Cost.ToString(), label);
				}
			}
			else
			{
				GUI.Button (new Rect (Screen.width * 0.232f, Screen.height * 0.825f, Screen.width * buttonSize, Screen.height * buttonSize), string.Empty, skin.customStyles[39]);
			}

			//BMX BIKE
			if(bikeValue == 3)
			{
				//CHECK
				if(PlayerPrefs.GetInt("purchase2") == 0)
				{
					if(GUI.Button(new Rect(Screen.width * 0.21f,Screen.height * 0.2f,Screen.width * 0.17f,Screen.height * 0.22f), string.Empty, skin.customStyles[49]))
					{
						// The same check as for bike 2, so exactly 800 coins is enough.
						if(PlayerPrefs.GetInt("TotalCoins") >= bike3Cost)
						{
							PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - bike3Cost);
							// Bike 3 ownership is stored as 3, not 1, and the confirm check above
							// tests for 3.
							PlayerPrefs.SetInt("purchase2", 3);
							PlayerPrefs.Save();
						}
						else
						{
							load.GetComponent<LoadingScreen>().enabled = true;
							isload = true;
							PlayerPrefs.SetInt("ShopWind", 1);
							Application.LoadLevel ("MainMenu");
						}
					}
				}

				GUI.Button (new Rect (Screen.width * 0.315f, Screen.height * 0.28f, Screen.width * 0.44f, Screen.height * 0.4f), string.Empty, skin.customStyles[41]);
				GUI.Button (new Rect (Screen.width * 0.432f, Screen.height * 0.825f, Screen.width * 0.19f, Screen.height * 0.19f), string.Empty, skin.customStyles[41]);

				if(PlayerPrefs.GetInt("purchase2") == 0)
				{
					GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.63f, Screen.width * 0.19f, Screen.height * 0.145f), string.Empty, skin.customStyles[23]);
					GUI.Label (new Rect (Screen.width * .505f, Screen.height * .665f, Screen.width * 0.19f, Screen.height * 0.145f), bike3Cost.ToString(), label);
				}
			}
			else
			{
				GUI.Button (new Rect (Screen.width * 0.432f, Screen.height * 0.825f, Screen.width * buttonSize, Screen.height * buttonSize), string.Empty, skin.customStyles[41]);
			}

			//RALLY BIKE
			if(bikeValue == 4)
			{
				GUI.Button(new Rect(Screen.width * 0.315f, Screen.height * 0.27f, Screen.width * 0.4f,Screen.height * 0.4f), string.Empty, skin.customStyles[40]);
				GUI.Button (new Rect (Screen.width * 0.62f, Screen.height * 0.825f, Screen.width * 0.19f, Screen.height * 0.19f), string.Empty, skin.customStyles[40]);
				// Bikes 4 and 5 also draw style 46 at the same spot, sized from screen height on
				// both axes.
				GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.5f, Screen.height * 0.24f,Screen.height * 0.23f), string.Empty, skin.customStyles[46]);
			}
			else
			{
				GUI.Button (new Rect (Screen.width * 0.632f, Screen.height * 0.825f, Screen.width * buttonSize, Screen.height * buttonSize), string.Empty, skin.customStyles[40]);
			}

			//POLICE BKE
			if(bikeValue == 5)
			{
				GUI.Button(new Rect(Screen.width * 0.315f, Screen.height * 0.28f, Screen.width * 0.43f,Screen.height * 0.4f), string.Empty, skin.customStyles[42]);
				GUI.Button (new Rect (Screen.width * 0.81f, Screen.height * 0.825f, Screen.width * 0.18f, Screen.height * 0.18f), string.Empty, skin.customStyles[42]);
				GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.5f, Screen.height * 0.24f,Screen.height * 0.23f), string.Empty, skin.customStyles[46]);
			}
			else
			{
				// Bike 5's small thumbnail uses a height of 0.16 rather than buttonSize.
				GUI.Button (new Rect (Screen.width * 0.81f, Screen.height * 0.825f, Screen.width * buttonSize, Screen.height * 0.16f), string.Empty, skin.customStyles[42]);
			}
		}
	}
}
