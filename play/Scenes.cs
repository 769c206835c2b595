// The host's part of the scenes: the build list, and each scene built in code from the game's scripts
// with the objects they look up and the fields a scene would set. Art, sounds and skins are blank
// placeholders; no engine scene files are written.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Ground objects go on this layer and both wheel checks use the mask 1 &lt;&lt; 8 = 256, so a
	/// change here moves both together.
	/// </summary>
	public const int groundLayer = 8;

	/// <summary>A phone build: the levels have touch controls only, as keyboard controls would override them.</summary>
	static bool phone;

	/// <summary>0 Title, 1 MainMenu, 2 LevelSelection, 3-14 Level1-Level12, 15 Garage.</summary>
	public static void Register (bool phoneBuild = false)
	{
		// This flag is read when a level is built, not here, so it applies to every level loaded
		// after this call.
		phone = phoneBuild;
		// Clearing first keeps the indices 0 to 15 fixed when this runs again, since the tests
		// start scenes by index and Level n sits at n + 2.
		Engine.scenes.Clear ();
		Engine.AddScene ("Title", TitleScene);
		Engine.AddScene ("MainMenu", MainMenuScene);
		Engine.AddScene ("LevelSelection", LevelSelectionScene);
		// All twelve levels share one builder and differ only by name.
		for (int n = 1; n <= 12; n++) {
			Engine.AddScene ("Level" + n, LevelScene);
		}
		Engine.AddScene ("Garage", GarageScene);
	}

	public static void TitleScene ()
	{
		TapTC tap = Make ("TapTC").AddComponent<TapTC> ();
		// Sizes follow the screen: on 1280 by 720 the prompt is 384 by 72 at 448, 72.
		tap.tapObj = Picture ("TapToStart", new Rect (Screen.width * 0.35f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f));
		tap.LoadingGO = Picture ("Loading", new Rect (0, 0, Screen.width, Screen.height));
		// It starts hidden, and the title test expects it on screen 2.9 s after the play button.
		tap.LoadingGO.SetActive (false);
		Picture ("PlayButton", new Rect (Screen.width * 0.4f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.2f));
		GameObject music = Make ("Music");
		music.AddComponent<AudioSource> ();
		music.AddComponent<TapMusic> ().i = 2;
	}

	public static void MainMenuScene ()
	{
		GUISkin skin = Skin ();
		MainMenu menu = Make ("MainMenu").AddComponent<MainMenu> ();
		menu.skin = skin;
		menu.label = Style ("label");
		menu.mainback = Texture ("mainback");
		menu.optionBar = Texture ("optionBar");
		menu.opMainBack = Texture ("opMainBack");
		menu.shopBack = Texture ("shopBack");
		menu.exitBack = Texture ("exitBack");
		menu.controlBack = Texture ("controlBack");
		Loading (skin);
	}

	public static void LevelSelectionScene ()
	{
		GUISkin skin = Skin ();
		SelectionLevel map = Make ("SelectionLevel").AddComponent<SelectionLevel> ();
		map.skin = skin;
		map.selectionBAck = Texture ("selectionBAck");
		map.comingSoon = Texture ("comingSoon");
		map.label = Texture ("label");
		map.gameName = Texture ("gameName");
		Loading (skin);
	}

	public static void GarageScene ()
	{
		GUISkin skin = Skin ();
		Garage garage = Make ("Garage").AddComponent<Garage> ();
		garage.skin = skin;
		garage.label = Style ("label");
		garage.back = Texture ("back");
		Loading (skin);
	}

	/// <summary>
	/// One layout for every level: ground from x -10 to 50 and from 85 to 180 (top at y 0), coins on
	/// the way, a cutter over the gap, the finish at x 160.
	/// </summary>
	public static void LevelScene ()
	{
		GUISkin skin = Skin ();
		// These are centre x and width: 20 ± 30 gives -10 to 50 and 132.5 ± 47.5 gives 85 to 180,
		// leaving the gap from 50 to 85.
		Ground (20, 60);
		Ground (132.5f, 95);

		GameObject bike = Make ("Bike");
		AudioSource ouch = bike.AddComponent<AudioSource> ();
		// The body at 1.2 puts the wheels at y 0.6 and their check points at 0.1, just above the
		// ground top at 0.
		GameObject body = Make ("body", bike, 0, 1.2f);
		body.tag = "Bike";
		Rigidbody2D bodyRigid = body.AddComponent<Rigidbody2D> ();
		bodyRigid.mass = 4;
		body.AddComponent<BoxCollider2D> ().size = new Vector2 (2, 1);
		AudioSource engine = body.AddComponent<AudioSource> ();
		body.AddComponent<SpringJoint2D> ();
		body.AddComponent<HingeJoint2D> ();
		body.AddComponent<WheelJoint2D> ();
		body.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "bike1" };
		GameObject crank = Make ("crank", body, 0, 0.3f);
		crank.AddComponent<Rigidbody2D> ();
		crank.AddComponent<HingeJoint2D> ();
		GameObject frontWheel = Make ("frontWheel", body, 1, -0.6f);
		frontWheel.AddComponent<Rigidbody2D> ();
		ISGrounded2 frontCheck = frontWheel.AddComponent<ISGrounded2> ();
		frontCheck.GroundCheck1 = Make ("frontCheck", frontWheel, 0, -0.5f).transform;
		frontCheck.ground_layers = 1 << groundLayer;
		frontCheck.value = 0.3f;
		GameObject backWheel = Make ("backWheel", body, -1, -0.6f);
		backWheel.AddComponent<Rigidbody2D> ();
		backWheel.AddComponent<HingeJoint2D> ();
		backWheel.AddComponent<WheelJoint2D> ().useMotor = true;
		ISGrounded backCheck = backWheel.AddComponent<ISGrounded> ();
		backCheck.GroundCheck1 = Make ("backCheck", backWheel, 0, -0.5f).transform;
		backCheck.ground_layers = 1 << groundLayer;
		backCheck.value = 0.3f;
		GameObject riderBody = Make ("riderBody", body, 0, 0.8f);
		GameObject head = Make ("head", body, 0, 1.5f);
		head.AddComponent<BoxCollider2D> ().size = new Vector2 (0.6f, 0.6f);
		head.AddComponent<ISRotated> ();
		GameObject wohoo = Make ("wohoo", bike);

		GameObject buttons = Make ("TouchButtons");
		GameObject fade = Make ("fade");
		GameObject camera = Make ("Main Camera");
		// At z -10 the camera stays in front of the objects, which all sit at z 0.
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraFollow2D> ().target = body.transform;
		camera.AddComponent<CameraShake> ();
		GameObject retry = Make ("TapToRetry");
		TaptoRetry tapToRetry = retry.AddComponent<TaptoRetry> ();
		tapToRetry.tapObj = Picture ("TapPrompt", new Rect (), retry);
		tapToRetry.tap = tapToRetry.tapObj.GetComponent<GUITexture> ();
		// It stays off until a crash, and the crash test expects it enabled afterwards.
		tapToRetry.enabled = false;

		bikePower power = body.AddComponent<bikePower> ();
		power.bodyGrav = body;
		power.crankGrav = crank;
		power.frontGrav = frontWheel;
		power.backGrav = backWheel;
		power.backWheel = backWheel;
		power.com = Make ("com", body, 0, -0.2f);
		power.bikeTorque = 6000;
		power.gravityScaler = 1.5f;
		// With this limit of 20, the ride tests expect a speed between 19 and 20.6.
		power.speedLimit = 20;
		power.bikeMainBody = bodyRigid;
		power.RacePedal = Picture ("RacePedal", new Rect (), buttons).GetComponent<GUITexture> ();
		power.BrakePedal = Picture ("BrakePedal", new Rect (), buttons).GetComponent<GUITexture> ();
		power.RightPedal = Picture ("RightPedal", new Rect (), buttons).GetComponent<GUITexture> ();
		power.LeftPedal = Picture ("LeftPedal", new Rect (), buttons).GetComponent<GUITexture> ();
		power.TouchControls = true;
		power.PCcontrols = !phone;
		power.bikeEngineSound = engine;
		power.wohoo = wohoo.AddComponent<AudioSource> ();
		power.dirtPArent = body;
		// Prefabs are copied at run time, and the tests find the copies as "dirt(Clone)",
		// "wreck(Clone)" and "blast(Clone)".
		power.dirt = Engine.Prefab ("dirt");
		power.dirtPlace = backWheel;
		power.reload = skin;
		power.optionBack = Texture ("optionBack");
		power.bikeTexture = new Sprite { name = "bike2" };
		power.bikeTexture3 = new Sprite { name = "bike3" };
		power.controlBack = Texture ("controlBack");

		destroyBike crash = body.AddComponent<destroyBike> ();
		crash.bike = body;
		crash.crank = crank;
		crash.backtyre = backWheel;
		crash.ouchClip = new AudioClip { name = "ouch" };
		crash.ouch = ouch;
		crash.restart = Make ("Restart");
		crash.fade = fade;
		crash.destroyedBike = Engine.Prefab ("wreck");
		crash.bomb = Engine.Prefab ("blast");
		crash.head = head;
		crash.body = riderBody;
		crash.frontTyre = frontWheel;
		crash.backTyre = backWheel;
		crash.maincamera = camera;
		crash.enableTap = retry;

		GameObject counter = Make ("CoinCounter");
		counter.AddComponent<AudioSource> ();
		CoinCounter coins = counter.AddComponent<CoinCounter> ();
		coins.coinSound = new AudioClip { name = "coin" };
		coins.labels = Style ("labels");
		// These are seconds on the level clock, and the finish gives stars by the time left on it.
		coins.myTimer = 30;
		// Three coins stand on the first ground and two on the second, at the body's height of
		// 1.2, so riding through collects them.
		foreach (float x in new float[] { 10, 20, 30, 100, 120 }) {
			GameObject coin = Make ("Coin", null, x, 1.2f);
			coin.AddComponent<BoxCollider2D> ().isTrigger = true;
			coin.AddComponent<CoinRotate> ().speed = 90;
		}

		// The cutter hangs over the gap, high enough that only a bike thrown upward meets it.
		GameObject cutter = Make ("RotateCutter", null, 65, 8);
		cutter.AddComponent<BoxCollider2D> ().size = new Vector2 (2, 2);
		RotateCutter rotate = cutter.AddComponent<RotateCutter> ();
		rotate.cutter = cutter;
		rotate.rotationRate = 180;

		// The box spans x 159 to 161 and y -1 to 5, so a bike on the ground at 159 is inside it.
		GameObject finish = Make ("Finish", null, 160, 2);
		BoxCollider2D line = finish.AddComponent<BoxCollider2D> ();
		line.size = new Vector2 (2, 6);
		line.isTrigger = true;
		MissionCom mission = finish.AddComponent<MissionCom> ();
		mission.label = Style ("label");
		mission.missionComStyle = skin;
		mission.celeb = finish.AddComponent<AudioSource> ();
		mission.bikeEngine = engine;
		mission.comBack = Texture ("comBack");
		Loading (skin);
	}

	/// <summary>An object of the scene at x, y, under parent when one is given.</summary>
	public static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject (name);
		if (parent != null) {
			// SetParent keeps the world position, so the local position is set only after it; x
			// and y are therefore always relative to the parent.
			go.transform.SetParent (parent.transform);
		}
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	static GameObject Picture (string name, Rect inset, GameObject parent = null)
	{
		GameObject go = Make (name, parent);
		GUITexture picture = go.AddComponent<GUITexture> ();
		picture.pixelInset = inset;
		return go;
	}

	static void Ground (float x, float width)
	{
		// A height of 2 at y -1 puts the top at y 0 whatever the width.
		GameObject ground = Make ("Ground", null, x, -1);
		ground.tag = "Ground";
		ground.layer = groundLayer;
		ground.AddComponent<BoxCollider2D> ().size = new Vector2 (width, 2);
	}

	static void Loading (GUISkin skin)
	{
		Make ("LoadingScreen").AddComponent<LoadingScreen> ().skin = skin;
		// The fade test reads this texture's alpha by the name "fade".
		Make ("Fading").AddComponent<Fading> ().fadeoutTexture = Texture ("fade");
	}

	/// <summary>A blank skin of 57 custom styles, each named by its index.</summary>
	static GUISkin Skin ()
	{
		GUISkin skin = new GUISkin ();
		// The styles are named "0" to "56", and the tests find and click buttons by these names.
		skin.customStyles = new GUIStyle[57];
		for (int i = 0; i < skin.customStyles.Length; i++) {
			skin.customStyles [i] = Style (i.ToString ());
		}
		return skin;
	}

	static GUIStyle Style (string name) { return new GUIStyle { name = name }; }
	static Texture2D Texture (string name) { return new Texture2D (1, 1) { name = name }; }
}
