using UnityEngine;
using UnityEngine.UI;

public class bikePower : MonoBehaviour
{

	//Middle one###############
	public GameObject bodyGrav;
	//####################

	//Top One
	public GameObject crankGrav;
	//#############

	//Bottom one
	public GameObject frontGrav;
	public GameObject backGrav;
	//##########

	//Defines the child gameobject which is the wheel
	public GameObject backWheel;

	//Reference to the Center of mass for the bike
	public GameObject com;

	//Full body of the bike.
	private GameObject bikeFullBody;
	private GameObject bikeWithallParts;

	//Joints and reference to them. Back tyre and front tyre.
	private WheelJoint2D backTyre;// Back tyre motor power.
	private WheelJoint2D frontTyre;//Front tyre for the brake.

	public float offSet;
	public float bikeTorque;
	//Setting up the air turn whether clockwise or ACW
	private float InAirTurnRateRight;
	private float InAirTurnRateLeft;
	//Definig the motor input and the total torque get from the input.
	private float motorInput;
	//This is the gravity scaler which is used to reduce the gravity of the Bike Fullbody. Just to allow the different tires to touch the
	//surface whether its in air or not.
	public float gravityScaler;


	public float speedLimit;
	private float currentSpeed;
	private float bikePitch;

	//ReferRnce to the biek body
	public Rigidbody2D bikeMainBody;

	//Defines the variables and use gui textures for the right pedal left pedal and break pedal and race button.
	public GUITexture RacePedal;
	public GUITexture BrakePedal;
	public GUITexture RightPedal;
	public GUITexture LeftPedal;

	//bools to turn on and off the controlls as required.
	public bool TouchControls;
	public bool PCcontrols;
	private bool accelerate;

	public AudioSource bikeEngineSound;
	public AudioSource wohoo;
		
	public GameObject dirtPArent;
	public GameObject dirt;
	private GameObject dirtGameObject;
	public GameObject dirtPlace;
	private bool enableDirt; 
	private bool oneDirt;
		
	public GUISkin reload;
	private bool showOptions;
	public Texture2D optionBack;

	private bool flip;
	private float flipTimer;


	private GameObject load;

	public Sprite bikeTexture;
	public Sprite bikeTexture3;

	private bool adbool = false;
	private bool pauseanalytic;

	private int levelNumber;

	public Texture2D controlBack; // Background for one time control test only.
	private bool controlBool; //Bool to On and OFF backgrounds.
	private bool buttonsON; // bool to turn on and OFF off buttons 
	private bool tiltON; // bool to on and off tilt based on whether buttons or tilt is enabled
	private float controlTimer; //timer to control the new controls.
	private bool controlShowBool; //This defines only for the first time the control screen has to be displayed otherwise never.

	public bikePower bk;

	public void calll(){
		bk.enabled = true;
		print ("Call Here");
	}

	void Start ()
	{

		print ("Call");
		PlayerPrefs.SetInt ("CameraShift", 0);

		//Control setter for the new control system
		if (PlayerPrefs.GetInt ("CFTS") == 0) {
			controlShowBool = true;
			controlBool = false;
			buttonsON = false;
			tiltON = false;
		}

		//This part is for the next level. Based on what sets the CFTS the control scheme are choosen.
		if (PlayerPrefs.GetInt ("CFTS") == 1) {
			if (PlayerPrefs.GetString ("buttonON") == "true") {
				buttonsON = true;
				tiltON = false;
			} else if (PlayerPrefs.GetString ("tiltON") == "true") {
				buttonsON = false;
				tiltON = true;
			}
		}

		PlayerPrefs.SetInt ("camerarotate", 0);
			
		pauseanalytic = true;
				
		// The loaded scene index minus 2 is kept as the level number, so scene 2 maps to 0.
		levelNumber = Application.loadedLevel - 2; // Application loaded leve minus 2 is the current one.
			
		PlayerPrefs.SetInt ("Hide", 1);

		adbool = true;
		
		//Instantiates the bike with new skin based on the playerpref bike selected.
		if (PlayerPrefs.GetInt ("BikeSelected") == 2) {
			bodyGrav.GetComponent<SpriteRenderer> ().sprite = bikeTexture;
		} else if (PlayerPrefs.GetInt ("BikeSelected") == 3) {
			bodyGrav.GetComponent<SpriteRenderer> ().sprite = bikeTexture3;
		}

		//Setting the parameter for the sep loading screen sceen ussing sceene loader.
		PlayerPrefs.SetInt ("isload", 0);
		// Assumes a "LoadingScreen" object exists in the scene; it stays disabled until a
		// pause-menu button reloads or leaves the level.
		load = GameObject.Find ("LoadingScreen");
		load.GetComponent<LoadingScreen> ().enabled = false;

		//Resetting the flip state.
		flipTimer = 0.0f;
		PlayerPrefs.SetInt ("FlipGUI", 0);
		PlayerPrefs.SetInt ("Flip", 0);
		//Sets the timeScale back to one. Doing this here since it breaks the gameif we dont.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("Options",0);
		showOptions = false;

		//Resets the current coin count.
		PlayerPrefs.SetInt ("CurrentCoin", 0);


		enableDirt = false;
		oneDirt = true;



		Time.timeScale = 1;

		//Intialize the typically the buttons positioning which is essential.
		Intializer ();
		InAirTurnRateRight = 1350;
		InAirTurnRateLeft = 1350;

		//Body gameobject
		bikeWithallParts = GameObject.Find ("Bike");
		bikeFullBody= GameObject.Find ("body");
		//Front tyre gameobject initilaized
		frontTyre = bikeFullBody.GetComponent<WheelJoint2D> ();
		//Back tyre motor, from the wheel's own joint
		backTyre = backWheel.GetComponent<WheelJoint2D> ();
				
		//Sounds enabling
		bikeEngineSound.Play ();




	}

	//Just for intialization of the buttons.

	void Intializer ()
	{
		motorInput = 0;

		RacePedal.transform.position = new Vector3 (0, 0, 0);
		RacePedal.transform.localScale = new Vector3 (0, 0, 0);

		BrakePedal.transform.position = new Vector3 (0, 0, 0);
		BrakePedal.transform.localScale = new Vector3 (0, 0, 0);

		RightPedal.transform.position = new Vector3 (0, 0, 0);
		RightPedal.transform.localScale = new Vector3 (0, 0, 0);

		LeftPedal.transform.position = new Vector3 (0, 0, 0);
		LeftPedal.transform.localScale = new Vector3 (0, 0, 0);
	}

	void Awake ()
	{
		// The center of mass has to be set in Awake so physics uses it from the first step.
		bikeMainBody.centerOfMass = com.transform.localPosition;

		bk = gameObject.GetComponent<bikePower> ();
		// Re-enables this component half a second after Awake through calll.
		Invoke ("calll", 0.5f);

	}

	void Update ()
	{

		//COntrol timer for the new controls
		controlTimer += Time.deltaTime;
		//Conditions for showing the new controll texture, the bool to show the new controlls for the first time
		if (controlShowBool && PlayerPrefs.GetInt ("CFTS") == 0 && controlTimer > 2.0f && controlTimer < 3.0f) {
			controlBool = true;
			Time.timeScale = 0;
			controlShowBool = false;
		} 
		//This is to disable and enable the gravity stuff. On AIr true and false
		if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {


			bodyGrav.rigidbody2D.gravityScale = gravityScaler;
			crankGrav.rigidbody2D.gravityScale = gravityScaler;
			frontGrav.rigidbody2D.gravityScale = gravityScaler;
			backGrav.rigidbody2D.gravityScale = gravityScaler;



		} else if (PlayerPrefs.GetInt ("InAir") == 0 && PlayerPrefs.GetInt ("InAir2") == 0) {

			bodyGrav.rigidbody2D.gravityScale = 3.5f;
			crankGrav.rigidbody2D.gravityScale = 3.5f;
			frontGrav.rigidbody2D.gravityScale = 3.5f;
			backGrav.rigidbody2D.gravityScale = 3.5f;


		}
		Sounds ();
		BikeFlips ();


	}
	//Just tells that the biek is flipped.
	void BikeFlips ()
	{
		
		if (bodyGrav.transform.rotation.eulerAngles.z > 210 && bodyGrav.transform.rotation.eulerAngles.z < 220) {

			flip = true;
		}
		
		if (bodyGrav.transform.rotation.eulerAngles.z > 320 && flip) {
			flip = false;
			PlayerPrefs.SetInt ("Flip", 1);
			
		}
		
		if (bodyGrav.transform.rotation.eulerAngles.z < 30 && flip) {
			flip = false;
			PlayerPrefs.SetInt ("Flip", 1);
		}
	}

	void FixedUpdate ()
	{
		//Add forces or torques on the rigid bodys based on whichever is used. PC or touch controls.
		if (TouchControls) {

			TouchCOntrols ();
		}

		if (PCcontrols) {
			KeyBoardStunts ();
		}

		Dirt ();
	}
	//Allows the dirt effect when the bike is on the ground.
	void Dirt ()
	{
		if (enableDirt && oneDirt) {
			// The dirt spawns 1 unit above dirtPlace.
			dirtGameObject = Instantiate (dirt, new Vector2 (dirtPlace.transform.position.x, dirtPlace.transform.position.y + 1), Quaternion.identity) as GameObject;
			dirtGameObject.transform.SetParent (dirtPArent.transform);
			oneDirt = false;
		} else if (!enableDirt) {
			Destroy (dirtGameObject);
			oneDirt = true;
		}
	}

	void Sounds ()
	{
		if (accelerate) {
			// Velocity times 3.6 turns m/s into km/h. Pitch is then speed over speedLimit, so 20
			// m/s becomes 72 km/h, giving pitch 0.9 with a limit of 80.
			currentSpeed = ((gameObject.rigidbody2D.velocity.magnitude) * 3.6f);	
			bikePitch = currentSpeed / speedLimit;
			gameObject.GetComponent<AudioSource> ().pitch = bikePitch;
		} else if (!accelerate) {
			// Without throttle, pitch eases back toward 1 at a rate of 15 per second.
			bikePitch = Mathf.Lerp (bikePitch, 1.0f, Time.deltaTime * 15);
			gameObject.GetComponent<AudioSource> ().pitch = bikePitch;
		}

		// While airborne with throttle, the sound starts unless it is already playing.
		if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1 && accelerate && !wohoo.isPlaying) {
			wohoo.Play ();
		}
	}

	//COntrols for PC. Accelrate and adding brakes.
	void KeyBoardStunts ()
	{
		if (Input.GetAxis ("Vertical") > 0 && PlayerPrefs.GetInt ("InAir") == 0) {
			accelerate = true;

			enableDirt = true;
			// The limit check uses raw m/s magnitude, while the pitch uses km/h against the same
			// speedLimit.
			if (bikeMainBody.velocity.magnitude <= speedLimit) {
				// The force is scaled by deltaTime, so bikeTorque must be large to move the bike.
				bikeMainBody.AddForce (Vector2.right * Time.deltaTime * bikeTorque);

			}

		} else if (Input.GetAxis ("Vertical") <= 0) {
			// Releasing the throttle lets the pitch ease back and stops the dirt.
			accelerate = false;
			enableDirt = false;
		}


		if (PlayerPrefs.GetInt ("InAir") == 1) {
			enableDirt = false;
		}

		// Braking is done by turning on the front WheelJoint2D motor, whose speed and torque are
		// set on the joint itself.
		if (Input.GetAxis ("Vertical") < 0) {
			frontTyre.useMotor = true;
			enableDirt = false;
		} else if (Input.GetAxis ("Vertical") >= 0) {
			frontTyre.useMotor = false;

		}

		// In the air, the horizontal axis spins the body: positive input gives negative torque,
		// which is clockwise. With no input, the angle is frozen through fixedAngle.
		if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1 && Input.GetAxis ("Horizontal") > 0) {
			bikeMainBody.fixedAngle = false;
			InAirTurnRateRight = 25;
			InAirTurnRateLeft = 0;
			bikeMainBody.AddTorque (-100000 * Time.deltaTime);

		} else if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1 && Input.GetAxis ("Horizontal") < 0) {
			bikeMainBody.fixedAngle = false;
			InAirTurnRateRight = 0;
			InAirTurnRateLeft = 25;
			bikeMainBody.AddTorque (100000 * Time.deltaTime);

		} else if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1 && Input.GetAxis ("Horizontal") == 0) {
			
			bikeMainBody.fixedAngle = true;
		}


		// On the ground, rotation is always unfrozen so the bike follows the terrain.
		if ((PlayerPrefs.GetInt ("InAir") == 0 || PlayerPrefs.GetInt ("InAir2") == 0)) {
			if (Input.GetAxis ("Horizontal") == 0) {
				bikeMainBody.fixedAngle = false;

			}
		}

	}


	/********VERY IMPORTANT SINCE ALL CONTROLS ARE HERE **************/
	void TouchCOntrols ()
	{

		//No dirt in air
		if (PlayerPrefs.GetInt ("InAir") == 1) {
			enableDirt = false;
		}
		//Changing the control schema based on the buttons or the tilt.
		if (buttonsON) {
			// Pedal rectangles are fractions of the screen and are recomputed every physics step,
			// so they follow resolution changes.
			RacePedal.pixelInset = new Rect (Screen.width * 0.79f, Screen.height * 0.01f, Screen.width * 0.18f, Screen.height * 0.29f);
			BrakePedal.pixelInset = new Rect (Screen.width * 0.58f, Screen.height * 0.01f, Screen.width * 0.17f, Screen.height * 0.25f);
			RightPedal.pixelInset = new Rect (Screen.width * 0.18f, Screen.height * 0.01f, Screen.width * 0.145f, Screen.height * 0.2f);
			LeftPedal.pixelInset = new Rect (Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.145f, Screen.height * 0.2f);
		} else if (tiltON) {
			RacePedal.pixelInset = new Rect (Screen.width * 0.8f, Screen.height * -0.03f, Screen.width * 0.18f, Screen.height * 0.29f);
			BrakePedal.pixelInset = new Rect (Screen.width * 0.01f, Screen.height * -0.02f, Screen.width * 0.17f, Screen.height * 0.25f);
		}

		if (tiltON) {
			// Level1 uses half the tilt torque of the other levels, 100000 against 200000.
			if (Application.loadedLevelName == "Level1") {
			
				//Changing the control schema based on the buttons or the tilt. Changing the tilt on and off.
				if (Input.acceleration.x > 0.1) {
					if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
						bikeMainBody.fixedAngle = false;
						InAirTurnRateRight = 25;
						InAirTurnRateLeft = 0;
						bikeMainBody.AddTorque (-100000 * Time.deltaTime);
					}
					
				} else if (Input.acceleration.x < -0.1) {
					
					if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
						bikeMainBody.fixedAngle = false;
						InAirTurnRateRight = 25;
						InAirTurnRateLeft = 0;
						bikeMainBody.AddTorque (100000 * Time.deltaTime);
					}

				} else if (Input.acceleration.x >= -0.1) {
					if (Input.acceleration.x <= 0.1) {
						if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
							bikeMainBody.fixedAngle = true;
						}
					}
				}
			} else {
				//Changing the control schema based on the buttons or the tilt. Changing the tilt on and off.
				if (Input.acceleration.x > 0.1) {
					if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
						bikeMainBody.fixedAngle = false;
						InAirTurnRateRight = 25;
						InAirTurnRateLeft = 0;
						bikeMainBody.AddTorque (-200000 * Time.deltaTime);
					}
					
				} else if (Input.acceleration.x < -0.1) {
					
					if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
						bikeMainBody.fixedAngle = false;
						InAirTurnRateRight = 25;
						InAirTurnRateLeft = 0;
						bikeMainBody.AddTorque (200000 * Time.deltaTime);
					}

				} else if (Input.acceleration.x >= -0.1) {
					if (Input.acceleration.x <= 0.1) {
						if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
							bikeMainBody.fixedAngle = true;
						}
					}
				}
			}
		}

		//Basic input control for multi touch.
		for (int i = 0; i < Input.touchCount; i++) {
			// Each touch is checked against every pedal. Began, moved and stationary phases count
			// as held, and Ended releases the pedal.
			if (Input.GetTouch (i).phase != TouchPhase.Ended) {
				//AAccelerate
				if (RacePedal.HitTest (Input.GetTouch (i).position) && PlayerPrefs.GetInt ("InAir") == 0) {
					accelerate = true;
					enableDirt = true;


					frontTyre.useMotor = false;
					if (bikeMainBody.velocity.magnitude <= speedLimit) {
						bikeMainBody.AddForce (Vector2.right * Time.deltaTime * bikeTorque);

					}
				}
			}
			//Accelrek ended 
			if (Input.GetTouch (i).phase == TouchPhase.Ended) {
				//Accelrate key on test sent
				if (RacePedal.HitTest (Input.GetTouch (i).position)) {
					accelerate = false;
					enableDirt = false;

					backTyre.useMotor = false;

					motorInput = 0.0f;
				}
			
			}
			//Brake keypressed
			if (Input.GetTouch (i).phase != TouchPhase.Ended) {
				if (BrakePedal.HitTest (Input.GetTouch (i).position)) {

					frontTyre.useMotor = true;
					enableDirt = false;



				}

			}
		
			//Brakekey Ended
			if (Input.GetTouch (i).phase == TouchPhase.Ended) {
				if (BrakePedal.HitTest (Input.GetTouch (i).position)) {
					frontTyre.useMotor = false;
				}
			}
			//Stunt Right key pressed
			if (Input.GetTouch (i).phase != TouchPhase.Ended) {
				if (RightPedal.HitTest (Input.GetTouch (i).position)) {


					// Level7 uses half the button stunt torque, the reverse of the tilt case,
					// where only Level1 is halved.
					if (Application.loadedLevelName == "Level7") {
						if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
							bikeMainBody.fixedAngle = false;
							InAirTurnRateRight = 25;
							InAirTurnRateLeft = 0;
							bikeMainBody.AddTorque (-100000 * Time.deltaTime);
						}
					} else {
						if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
							bikeMainBody.fixedAngle = false;
							InAirTurnRateRight = 25;
							InAirTurnRateLeft = 0;
							bikeMainBody.AddTorque (-200000 * Time.deltaTime);
						}
					}

				}
			}
			//End
			if (Input.GetTouch (i).phase == TouchPhase.Ended) {
				if (RightPedal.HitTest (Input.GetTouch (i).position)) {

					if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
						bikeMainBody.fixedAngle = true;
					}
				}
			}


			//Stunt Left key pressed
			if (Input.GetTouch (i).phase != TouchPhase.Ended) {
				if (LeftPedal.HitTest (Input.GetTouch (i).position)) {
					if (Application.loadedLevelName == "Level7") {
						if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
							bikeMainBody.fixedAngle = false;
							InAirTurnRateRight = 25;
							InAirTurnRateLeft = 0;
							bikeMainBody.AddTorque (100000 * Time.deltaTime);
						}
					} else {

						if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
							bikeMainBody.fixedAngle = false;
							InAirTurnRateRight = 25;
							InAirTurnRateLeft = 0;
							bikeMainBody.AddTorque (200000 * Time.deltaTime);
						}
					}
				}
			}
			//Ended
			if (Input.GetTouch (i).phase == TouchPhase.Ended) {
				if (LeftPedal.HitTest (Input.GetTouch (i).position)) {
					
					
					if (PlayerPrefs.GetInt ("InAir") == 1 && PlayerPrefs.GetInt ("InAir2") == 1) {
						bikeMainBody.fixedAngle = true;
					}
				}
			}
			
		}

		// Touching down always unfreezes rotation, even while a stunt pedal is still held.
		if (PlayerPrefs.GetInt ("InAir") == 0 || PlayerPrefs.GetInt ("InAir2") == 0) {
			bikeMainBody.fixedAngle = false;
			
		}

	}

	//GUI for the new controllls, paused menu puase screen and bike flip.
	void OnGUI ()
	{
		//First time show of the controll mechanism. The cfts texture has to be put to 1 to be at the next level and never shown again.
		//tILT ON or buttons on depending on the button clicked.
		if (controlBool && PlayerPrefs.GetInt ("CFTS") == 0) {

			GUI.DrawTexture (new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.8f), controlBack);
			if (GUI.Button (new Rect (Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, reload.customStyles [55])) {
				
				Time.timeScale = 1;
				tiltON = true;
				controlBool = false;
				PlayerPrefs.SetString("tiltON","true");
				PlayerPrefs.SetString ("buttonON", "false");
			
				// Setting CFTS to 1 stores the choice, so Start restores it and the chooser never
				// shows again.
				PlayerPrefs.SetInt ("CFTS", 1);
			}

			if (GUI.Button (new Rect (Screen.width * 0.57f, Screen.height * 0.45f, Screen.width * 0.13f, Screen.height * 0.1f), string.Empty, reload.customStyles [56])) {
				Time.timeScale = 1;
				buttonsON = true;
				controlBool = false;
				PlayerPrefs.SetString("buttonON","true");
				PlayerPrefs.SetString ("tiltON", "false");
			
			
				PlayerPrefs.SetInt ("CFTS", 1);
			}
		
		}

		if (showOptions) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), optionBack);
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.39f, Screen.width * 0.14f, Screen.height * 0.165f), string.Empty, reload.customStyles [27])) {
					
				Time.timeScale = 1;

				load.GetComponent<LoadingScreen> ().enabled = true;
				PlayerPrefs.SetInt ("isload", 1);
				Application.LoadLevel ("LevelSelection");
				showOptions = false;
				AdsManager.Instance.hideBanner();

			}
			if (GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.39f, Screen.width * 0.14f, Screen.height * 0.165f), string.Empty, reload.customStyles [28])) {
					
					
				Time.timeScale = 1;
				showOptions = false;
				pauseanalytic = true;

				PlayerPrefs.SetInt("Options",0);
				AdsManager.Instance.hideBanner();

			}

			if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.39f, Screen.width * 0.14f, Screen.height * 0.165f), string.Empty, reload.customStyles [29])) {

				load.GetComponent<LoadingScreen> ().enabled = true;

				// Reloads the current scene, and isload 1 hides the HUD until then.
				Application.LoadLevel (Application.loadedLevel);
				PlayerPrefs.SetInt ("isload", 1);
				showOptions = false;
				AdsManager.Instance.hideBanner();

			}
		
		}


		if (PlayerPrefs.GetInt ("FlipGUI") == 1) {

			// The flip banner stays for about 2.5 seconds. OnGUI runs more than once per frame, so
			// the timer advances on the repaint pass only.
			if (Event.current.type == EventType.Repaint) {
				flipTimer += Time.deltaTime;
			}
			GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.18f, Screen.width * 0.2f, Screen.height * 0.19f), string.Empty, reload.customStyles [35]);
			if (flipTimer > 2.5f) {
				PlayerPrefs.SetInt ("FlipGUI", 0);
				flipTimer = 0;
			}

		}

		if (PlayerPrefs.GetInt ("isload") == 0) {
			GUI.Button (new Rect (Screen.width * -0.001f, Screen.height * -0.007f, Screen.width * 0.11f, Screen.height * 0.17f), string.Empty, reload.customStyles [24]);

			GUI.Button (new Rect (Screen.width * 0.4f, Screen.height * -0.025f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, reload.customStyles [23]);
			GUI.Button (new Rect (Screen.width * 0.078f, Screen.height * 0.01f, Screen.width * 0.21f, Screen.height * 0.16f), string.Empty, reload.customStyles [30]);


			// pauseanalytic stops a second pause until Resume sets it back to true.
			if (pauseanalytic && GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * -0.003f, Screen.width * 0.1f, Screen.height * 0.15f), string.Empty, reload.customStyles [22])) {
				
				
				adbool = true;
				showOptions = true;

				PlayerPrefs.SetInt("Options",1);
				if (adbool && PlayerPrefs.GetInt ("NoAdsOk") == 0) {
					int adcounter = PlayerPrefs.GetInt ("PACounter");
					adcounter ++;
					PlayerPrefs.SetInt ("PACounter", adcounter);
					// Counts pauses across sessions; every fourth pause sets the "Pause" pref when
					// "NoAdsOk" is 0.
					if (adcounter % 4 == 0) {

						PlayerPrefs.SetInt ("Pause", 1);

					}
					adbool = false;
				}


			
				if (pauseanalytic) {
					print("PAuseGame");
					pauseanalytic = false;
					AdsManager.Instance.showBanner();
					AdsManager.Instance.ShowInterstitail();
				}

			
				// Timescale 0 freezes physics. Resume and Main Menu set it back to 1, while
				// Restart reloads and Start resets it.
				Time.timeScale = 0;
			}
		}
		

		
	}

	/*********GUI ENDS**********/
}
