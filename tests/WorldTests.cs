/*
 * Runs level hazards, props, zones and camera scripts through a stepped play session and checks
 * their positions, rotations, physics flags, enabled states and saved preferences. Each test calls
 * Play.Start first, adds scripts at coordinates with Play.Add, moves the bike with Play.Place and
 * advances time with Play.Run before asserting. Several tests then set the "Destroyed" preference
 * to 1 and run on, expecting motion or preference changes to stop after a crash. The Body helper
 * attaches rigidbodies to the added objects.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	/// <summary>
	/// Adds a fresh Rigidbody2D to the component's game object, sets its kinematic flag and returns
	/// it so the test can assert on it later. Bare GameObjects from Scenes.Make are passed by their
	/// Transform, which is itself a Component.
	/// </summary>
	static Rigidbody2D Body (Component c, bool kinematic = false)
	{
		Rigidbody2D rigid = c.gameObject.AddComponent<Rigidbody2D> ();
		rigid.isKinematic = kinematic;
		return rigid;
	}

	[Fact]
	public void HazardsMoveAndTurnBetweenTheirLimitsAndStopOnACrash ()
	{
		Play.Start (3, "CFTS", 1);
		RotateBalls balls = Play.Add<RotateBalls> (0, 20);
		balls.rotationRate = 90;
		LevelHammer hammer = Play.Add<LevelHammer> (10, 20);
		hammer.up = true;
		hammer.upLimit = 22;
		hammer.downLimit = 20;
		hammer.speed = 5;
		cutterLEftRight saw = Play.Add<cutterLEftRight> (21.5f, 20);
		saw.cutter1 = saw.gameObject;
		saw.speed = 10;
		saw.firstSign = -1;
		saw.rightLimit = 23;
		saw.leftLimit = 20;
		TranslateROD rod = Play.Add<TranslateROD> (5, 1, 1, true);
		rod.rod = Scenes.Make ("rod", null, 40, 20);
		rod.speed = 10;
		rod.limit = 45;
		translateUP rise = Play.Add<translateUP> (8, 2.5f, 2);
		rise.limit = 4;
		MoveUP ramp = Play.Add<MoveUP> (10, 1, 1, true);
		ramp.movingOBJ = Scenes.Make ("ramp", null, 50, 20);
		ramp.limit = 0.2f;
		ramp.rotationRate = 45;
		RotatecutterLEft left = Play.Add<RotatecutterLEft> (0, 30);
		left.cutter = left.gameObject;
		left.rotationRate = 90;
		Transform cutter = GameObject.Find ("RotateCutter").transform;
		Play.Place (0, 10);
		// The extremes start at 99 and 0 so the first sample replaces them. They are sampled every
		// step rather than at the end, because the hammer and saw reverse at their limits and a
		// final position would not show the turnaround.
		float low = 99, high = 0, leftmost = 99, rightmost = 0;
		for (int i = 0; i < 75; i++) {
			Play.Run (Engine.step);
			low = System.Math.Min (low, hammer.transform.position.y);
			high = System.Math.Max (high, hammer.transform.position.y);
			leftmost = System.Math.Min (leftmost, saw.transform.position.x);
			rightmost = System.Math.Max (rightmost, saw.transform.position.x);
		}
		// The assertion implies 1.5 seconds over the 75 steps: 90 degrees per second times 1.5 is
		// 135. Precision 0 compares the values rounded to whole degrees.
		Assert.Equal (135, balls.transform.rotation.eulerAngles.z, 0);
		// The cutter found by name is expected to turn clockwise: 180 times 1.52 is 273.6 degrees,
		// so the Euler angle reads 360 minus 273.6, or 86.4, which rounds to 86.
		Assert.Equal (360 - 180 * 1.52f, cutter.rotation.eulerAngles.z, 0);
		// Each range lets the object pass its limit by up to one step's travel before it turns,
		// for example the hammer's 20 to 22 and the saw's 20 to 23.
		Assert.InRange (low, 19.8f, 20);
		Assert.InRange (high, 22, 22.2f);
		Assert.InRange (leftmost, 19.7f, 20);
		Assert.InRange (rightmost, 23, 23.3f);
		Assert.InRange (rod.rod.transform.position.x, 45, 45.3f);
		Assert.InRange (rise.transform.position.y, 4, 4.3f);
		// This reads the quaternion's z component, not an angle in degrees, and compares it with
		// the ramp's limit of 0.2.
		Assert.InRange (ramp.movingOBJ.transform.rotation.z, 0.2f, 0.21f);
		float turned = left.transform.rotation.eulerAngles.z;
		Assert.Equal (135, turned, 0);
		// With the crash flag set, another half second must leave the left cutter's angle exactly
		// as it was.
		PlayerPrefs.SetInt ("Destroyed", 1);
		Play.Run (0.5f);
		Assert.Equal (turned, left.transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void HammersMoveInTurnBackAndForthAndStopOnACrash ()
	{
		Play.Start (3, "CFTS", 1);
		Hammer[] hammers = new Hammer[4];
		for (int i = 0; i < 4; i++) {
			hammers [i] = Play.Add<Hammer> (100 + 5 * i, -100);
			hammers [i].speed = 50;
		}
		// The chained assignment gives each hammer one different flag: hammer 0 gets Hammer1,
		// hammer 1 gets Hammer2, and so on. The later asserts expect the hammers to start one
		// after another, not all at once.
		hammers [0].Hammer1 = hammers [1].Hammer2 = hammers [2].Hammer3 = hammers [3].Hammer4 = true;
		Play.Run (0.5f);
		Assert.True (hammers [0].transform.position.y < -120);
		Assert.Equal (-100, hammers [1].transform.position.y);
		Play.Run (1);
		Assert.True (hammers [1].transform.position.y < -100);
		Assert.Equal (-100, hammers [2].transform.position.y);
		Play.Run (2.2f);
		// By this point, 3.7 seconds in, the fourth hammer has moved down and the StartAgain2
		// preference is 1. Hammer 0 is back above -142, which shows it has swung back.
		Assert.Equal (1, Play.Pref ("StartAgain2"));
		Assert.True (hammers [3].transform.position.y < -142);
		Assert.True (hammers [0].transform.position.y > -142);
		PlayerPrefs.SetInt ("Destroyed", 1);
		float y = hammers [0].transform.position.y;
		Play.Run (0.5f);
		Assert.Equal (y, hammers [0].transform.position.y);
	}

	[Fact]
	public void EachBridgeSwingsBackWithinItsOwnBounds ()
	{
		Play.Start (3, "CFTS", 1);
		// A bridge2 bridge at x 70 and a default bridge at x 130 are expected to move left. A
		// default bridge at x 90 is expected to move right, so the direction depends on where each
		// sits relative to its own bounds.
		MoveBridge second = Play.Add<MoveBridge> (70, 30);
		second.bridge2 = true;
		MoveBridge first = Play.Add<MoveBridge> (130, 40), firstLow = Play.Add<MoveBridge> (90, 50);
		foreach (MoveBridge bridge in new[] { second, first, firstLow }) {
			Body (bridge);
			bridge.power = 1000;
		}
		Play.Run (0.1f);
		Assert.True (second.rigidbody2D.velocity.x < 0);
		Assert.True (first.rigidbody2D.velocity.x < 0);
		Assert.True (firstLow.rigidbody2D.velocity.x > 0);
	}

	[Fact]
	public void PropsDropLiftPushBlowUpAndReloadWhenTheBikeComes ()
	{
		Play.Start (3, "CFTS", 1);
		PushRight pushRight = Play.Add<PushRight> (2, 1.2f, 1);
		Body (pushRight);
		pushRight.power = 1000;
		pushRight.limit = 2.5f;
		WoodFAll plank = Play.Add<WoodFAll> (5, 1.2f, 1);
		plank.woodPack1 = true;
		plank.gameObject.AddComponent<SpriteRenderer> ();
		Rigidbody2D plankBody = Body (plank, true);
		ONCOLLEnter stone = Play.Add<ONCOLLEnter> (8, 1.2f, 1);
		stone.isK = true;
		Rigidbody2D stoneBody = Body (stone, true);
		Lift lift = Play.Add<Lift> (11, 1.2f, 1);
		lift.positioner = lift.gameObject;
		lift.push = true;
		lift.lift = Scenes.Make ("lift", null, 50, 0);
		Rigidbody2D liftBody = Body (lift.lift.transform);
		lift.limit = 1;
		lift.pushForce = 1000;
		PushLEfty pushLeft = Play.Add<PushLEfty> (14, 1.2f, 1, true);
		pushLeft.pusher = Scenes.Make ("pusher", null, 60, 0);
		Rigidbody2D pusherBody = Body (pushLeft.pusher.transform, true);
		// Both positioner colliders start as triggers. The assert at 160 expects the push to clear
		// these flags and also to make the pusher non-kinematic.
		pushLeft.positioner = Scenes.Make ("positioner", null, 60, 5).AddComponent<BoxCollider2D> ();
		pushLeft.posi2 = Scenes.Make ("posi2", null, 60, 6).AddComponent<BoxCollider2D> ();
		pushLeft.positioner.isTrigger = pushLeft.posi2.isTrigger = true;
		pushLeft.power = 100;
		pushLeft.limit = -100;
		ONTRIGGEREXT blast = Play.Add<ONTRIGGEREXT> (20, 1.2f, 1, true);
		AudioSource blastSound = blast.gameObject.AddComponent<AudioSource> ();
		blast.barrel = Scenes.Make ("blastBarrel", null, 70, 0);
		Rigidbody2D barrelBody = Body (blast.barrel.transform);
		blast.power = 1;
		blast.explosion = true;
		blast.bomb = blast.gameObject.AddComponent<ParticleEmitter> ();
		ISTRIGGER barrelTrigger = Play.Add<ISTRIGGER> (25, 1.2f, 1, true);
		barrelTrigger.barrel = true;
		Kinematic barrel = Play.Add<Kinematic> (80, 0);
		barrel.barrel = true;
		Rigidbody2D kinematicBody = Body (barrel, true);
		// The props sit along y 1.2 between x 2 and x 25. The bike starts at x 0 and height 10, so
		// it lands and rolls through them in order.
		Play.Place (0, 10);
		Play.Run (2.5f);
		// After 2.5 seconds the plank has been released and is fading. The stone stays kinematic
		// here and is expected to drop only after the next second.
		Assert.False (plankBody.isKinematic);
		Assert.True (plank.GetComponent<SpriteRenderer> ().color.a < 1);
		Assert.True (stoneBody.isKinematic);
		Assert.False (pusherBody.isKinematic || pushLeft.positioner.isTrigger || pushLeft.posi2.isTrigger);
		Assert.True (pusherBody.velocity.x < 0);
		// More than one one-shot sound must have played along with the emitting particle effect.
		Assert.True (blast.bomb.emit && blastSound.oneShots > 1);
		Assert.True (barrelBody.velocity.y > 0);
		Assert.True (pushRight.rigidbody2D.isKinematic && !pushRight.enabled);
		Assert.False (kinematicBody.isKinematic || barrel.enabled);
		Play.Run (1);
		Assert.False (stoneBody.isKinematic);
		// Unity's overloaded == reports destroyed objects as null, which is how the plank and the
		// explosion effect are checked for removal.
		Assert.True (plank == null && blast.bomb == null);
		Assert.True (liftBody.isKinematic && lift.lift.transform.position.y > 1);
		Play.Run (3);
		Assert.True (blast.barrel == null);
		// The reloader is placed one unit ahead of the bike, so two steps are enough for exactly
		// one extra level load.
		int loads = Engine.loads;
		Play.Add<LevelReloader> (Play.Body.transform.position.x + 1, 1.2f, 1, true);
		Play.Run (Engine.step * 2);
		Assert.Equal (loads + 1, Engine.loads);
	}

	[Fact]
	public void WoodPacksFallOnLandingOrLeavingEachOnItsTimer ()
	{
		Play.Start (3, "CFTS", 1);
		WoodFAll[] planks = new WoodFAll[3];
		for (int i = 0; i < 3; i++) {
			planks [i] = Play.Add<WoodFAll> (5 + 3 * i, 1.2f, 1);
			planks [i].gameObject.AddComponent<SpriteRenderer> ();
			Body (planks [i], true);
		}
		// Plank 0 and the distant shared plank both use woodPack2. When the bike lands on plank 0,
		// the shared plank must drop too, even at x 100.
		planks [0].woodPack2 = true;
		planks [1].woodPack3 = planks [2].woodPack4 = true;
		planks [1].timeLimit = 1;
		planks [2].timeLimit = 0.5f;
		WoodFAll shared = Play.Add<WoodFAll> (100, 20);
		shared.woodPack2 = true;
		Body (shared, true);
		shared.gameObject.AddComponent<SpriteRenderer> ();
		Play.Place (5);
		Play.Run (0.2f);
		Assert.Equal (1, Play.Pref ("FallNow2"));
		Assert.False (shared.rigidbody2D.isKinematic);
		Play.Place (8);
		Play.Run (0.2f);
		// Landing on the woodPack3 plank leaves FallNow3 at 0. Only the woodPack4 plank at x 11
		// sets it, and both planks stay kinematic while the bike is on them.
		Assert.Equal (0, Play.Pref ("FallNow3"));
		Play.Place (11);
		Play.Run (0.2f);
		Assert.Equal (1, Play.Pref ("FallNow3"));
		Assert.True (planks [1].rigidbody2D.isKinematic);
		Assert.True (planks [2].rigidbody2D.isKinematic);
		// After the bike leaves, each plank drops on its own timer. Plank 2 drops after 0.5
		// seconds, inside the 0.6-second run, and plank 1 only after 1 second.
		Play.Place (20);
		Play.Run (0.6f);
		Assert.False (planks [2].rigidbody2D.isKinematic);
		Assert.True (planks [1].rigidbody2D.isKinematic);
		Play.Run (0.5f);
		Assert.False (planks [1].rigidbody2D.isKinematic);
		Play.Run (1.5f);
		// The asserts fix the order of removal: plank 0 and the shared plank go first and plank 1
		// later. Plank 2 remains at the end even though it dropped earliest.
		Assert.True (planks [0] == null && shared == null);
		Assert.True (planks [1] != null);
		Play.Run (2);
		Assert.True (planks [1] == null && planks [2] != null);
	}

	[Fact]
	public void KinematicBridgeRotatingBarrelAndDitchAndTheirTriggers ()
	{
		Play.Start (3, "CFTS", 1);
		Kinematic bridge = Play.Add<Kinematic> (100, 5);
		bridge.bridge = true;
		// A limit of 0 with a downward speed of 10 means the bridge falls and is expected to
		// freeze as kinematic just below y 0.
		bridge.limit = 0;
		Body (bridge).velocity = new Vector2 (0, -10);
		Kinematic turning = Play.Add<Kinematic> (110, 5);
		turning.barrel = turning.rotateBridge = true;
		Kinematic ditch = Play.Add<Kinematic> (120, 5);
		ditch.ditch = true;
		Rigidbody2D ditchBody = Body (ditch, true);
		ISTRIGGER ditchTrigger = Play.Add<ISTRIGGER> (5, 1.2f, 1, true);
		ditchTrigger.ditch = true;
		ISTRIGGER barrelTrigger = Play.Add<ISTRIGGER> (5, 1.2f, 1, true);
		barrelTrigger.barrel = true;
		ISTRIGGER pusher = Play.Add<ISTRIGGER> (5, 1.2f, 1, true);
		pusher.pusher = true;
		pusher.lifter = Scenes.Make ("lifter", null, 130, 5);
		Rigidbody2D lifterBody = Body (pusher.lifter.transform);
		Play.Run (0.6f);
		Assert.True (bridge.rigidbody2D.isKinematic);
		Assert.InRange (bridge.transform.position.y, -0.3f, 0);
		Assert.Equal (0, Play.Pref ("BarrelNow"));
		Play.Place (5);
		Play.Run (1.9f);
		Assert.Equal (1, Play.Pref ("Ditch"));
		Assert.True (ditchBody.isKinematic);
		Assert.Equal (0, lifterBody.velocity.y);
		// The rotating barrel is expected to turn clockwise at 15 degrees per second from landing:
		// 15 times 1.9 is 28.5, giving 331.5 degrees.
		Assert.Equal (360 - 15 * 1.9f, turning.transform.rotation.eulerAngles.z, 0);
		Play.Run (0.2f);
		Assert.False (ditchBody.isKinematic);
		Assert.True (lifterBody.velocity.y > 0);
		Assert.False (barrelTrigger.enabled);
		Play.Run (6);
		// A quaternion z of about -0.707 is the sine of minus 45 degrees, a half angle, so the
		// barrel has stopped after a 90-degree clockwise turn.
		Assert.InRange (turning.transform.rotation.z, -0.71f, -0.699f);

		// A fresh session for the pani trigger: no reload may happen within 2 seconds of landing,
		// and exactly one must happen by 2.1 seconds.
		Play.Start (3, "CFTS", 1);
		int loads = Engine.loads;
		ISTRIGGER pani = Play.Add<ISTRIGGER> (5, 1.2f, 1, true);
		pani.pani = true;
		Play.Place (5);
		Play.Run (2);
		Assert.Equal (loads, Engine.loads);
		Play.Run (0.1f);
		Assert.Equal (loads + 1, Engine.loads);
	}

	[Fact]
	public void ZonesChangeSpeedLimitTorqueGravityAndShowTheBikeBanner ()
	{
		// The extra pair sets BikeSelected to 2, which matches the banner zone's whichBike below.
		Play.Start (3, "CFTS", 1, "BikeSelected", 2);
		bikePower power = Play.Body.GetComponent<bikePower> ();
		SpeedIncrease speed = Play.Add<SpeedIncrease> (5, 1.2f, 1, true);
		speed.bikeOBJ = power;
		speed.speedIncrease1 = true;
		speed.wantedSpeed = 30;
		ChangeGravityScaler gravity = Play.Add<ChangeGravityScaler> (8, 1.2f, 1, true);
		gravity.bikeOBJ = power;
		gravity.wantedGravity = 0.5f;
		bikeUpornot banner = Play.Add<bikeUpornot> (11, 1.2f, 1, true);
		banner.obj = power;
		banner.whichBike = 2;
		banner.show = new Texture2D (1, 1) { name = "bikeBanner" };
		Play.Place (3, 10);
		Play.Run (0.25f);
		Assert.Equal (30, power.speedLimit);
		Assert.Equal (100000, power.bikeTorque);
		Play.Run (0.3f);
		Assert.Equal (0.5f, power.gravityScaler);
		Play.Run (0.3f);
		// After the banner zone the speed limit reads 80, no longer the 30 set by the speed zone.
		// The banner texture shows for a while and is gone 3 seconds later.
		Assert.Equal (80, power.speedLimit);
		Assert.NotNull (Play.Shown ("Texture", "bikeBanner"));
		Play.Run (3);
		Assert.Null (Play.Shown ("Texture", "bikeBanner"));
	}

	[Fact]
	public void BikeBannerZoneAppliesOnlyToItsBikes ()
	{
		// Each row holds the selected bike, the zone's whichBike, the twoBike flag (1 means true)
		// and the expected speed limit. Only selected bike 1 with twoBike set reaches 100.
		foreach (int[] c in new[] { new[] { 3, 2, 0, 20 }, new[] { 1, 2, 1, 100 }, new[] { 3, 2, 1, 20 } }) {
			Play.Start (3, "CFTS", 1, "BikeSelected", c [0]);
			bikeUpornot zone = Play.Add<bikeUpornot> (5, 1.2f, 1, true);
			zone.obj = Play.Body.GetComponent<bikePower> ();
			zone.whichBike = c [1];
			zone.twoBike = c [2] == 1;
			Play.Place (5);
			Play.Run (0.1f);
			Assert.Equal (c [3], zone.obj.speedLimit);
		}
	}

	[Fact]
	public void CameraFollowsZoomsOnceAndViewZonesSetTheirPrefsUntilACrash ()
	{
		Play.Start (3, "CFTS", 1);
		GameObject camera = GameObject.Find ("Main Camera");
		Camera lens = camera.GetComponent<Camera> ();
		CameraZoom zoom = Play.Add<CameraZoom> (5, 1.2f, 4, true);
		zoom.mainCamera = lens;
		zoom.zoomOut = true;
		zoom.wantedZoomIn = 30;
		CameraShift shiftIn = Play.Add<CameraShift> (12, 1.2f, 1, true), shiftOut = Play.Add<CameraShift> (16, 1.2f, 1, true);
		shiftIn.IN = true;
		shiftOut.OUT = true;
		rotateCamera turn = Play.Add<rotateCamera> (14, 1.2f, 1, true);
		turn.yes = true;
		Play.Place (0, 10);
		Play.Run (0.6f);
		// The camera tracks the bike's x but holds y at 1.2 and z at -10.
		Assert.Equal (new Vector3 (Play.Body.transform.position.x, 1.2f, -10), camera.transform.position);
		Assert.InRange (lens.fieldOfView, 30, 40);
		Play.Run (0.3f);
		float view = lens.fieldOfView;
		// The zoom disables itself once done, so the field of view stays frozen afterwards.
		Assert.False (zoom.enabled);
		Play.Run (0.4f);
		Assert.Equal (view, lens.fieldOfView);
		Assert.Equal (1, Play.Pref ("CameraShift"));
		Assert.Equal (1, Play.Pref ("camerarotate"));
		Play.Run (0.3f);
		// Passing the OUT shift zone at x 16 resets CameraShift to 0.
		Assert.Equal (0, Play.Pref ("CameraShift"));

		Play.Start (3, "CFTS", 1);
		rotateCamera late = Play.Add<rotateCamera> (5, 1.2f, 1, true);
		late.yes = true;
		CameraShift other = Play.Add<CameraShift> (30, 20, 1, true);
		other.IN = true;
		// The bike's destroyBike script is disabled and Destroyed is set by hand. With the crash
		// flag on, neither the rotate zone under the bike nor the stone falling into the far shift
		// zone may set its preference.
		Play.Body.GetComponent<destroyBike> ().enabled = false;
		PlayerPrefs.SetInt ("Destroyed", 1);
		Play.Place (5);
		GameObject stone = Scenes.Make ("stone", null, 30, 20);
		stone.AddComponent<BoxCollider2D> ();
		Body (stone.transform);
		Play.Run (0.1f);
		Assert.Equal (0, Play.Pref ("camerarotate"));
		Assert.Equal (0, Play.Pref ("CameraShift"));
	}
}
