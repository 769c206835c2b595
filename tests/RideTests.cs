using System.Linq;
using UnityEngine;
using Xunit;

public class RideTests
{
	/// <summary>
	/// Holds the throttle one step at a time until the InAir pref turns nonzero, giving up after
	/// 500 steps, then lets go so later input starts from rest.
	/// </summary>
	static void RideIntoTheAir ()
	{
		Engine.SetAxis ("Vertical", 1);
		for (int i = 0; i < 500 && Play.Pref ("InAir") == 0; i++) {
			Play.Run (Engine.step);
		}
		Engine.SetAxis ("Vertical", 0);
	}

	[Fact]
	public void KeysPushTheBikeOnTheGroundSpinItInTheAirAndBrake ()
	{
		Play.Start (3, "CFTS", 1, "BikeSelected", 2);
		GameObject body = Play.Body;
		Rigidbody2D rigid = body.rigidbody2D;
		Assert.Equal ("bike2", body.GetComponent<SpriteRenderer> ().sprite.name);
		Play.Ride (1);
		// One second of throttle covers more than 10 units and ends near the speed limit of about
		// 20 units per second.
		Assert.True (body.transform.position.x > 10);
		Assert.InRange (rigid.velocity.magnitude, 19, 20.6f);
		// Engine pitch follows speed as speed × 3.6 / 20, so 20 units per second gives a pitch of
		// 3.6.
		Assert.Equal (rigid.velocity.magnitude * 3.6f / 20, body.GetComponent<AudioSource> ().pitch, 3);
		// The crank's gravity scale is 3.5 on the ground, while in the air the body and back wheel
		// use 1.5, as checked below.
		Assert.Equal (3.5f, GameObject.Find ("crank").rigidbody2D.gravityScale);
		Assert.NotNull (GameObject.Find ("dirt(Clone)"));
		// Released on the ground, the engine pitch eases back to 1 and the dirt stops.
		Play.Run (0.5f);
		Assert.Equal (1, body.GetComponent<AudioSource> ().pitch, 2);
		Assert.Null (GameObject.Find ("dirt(Clone)"));
		// Held over the edge, the airborne sound starts once and is not restarted each frame.
		Play.Ride (1.5f);
		Assert.Equal (1, GameObject.Find ("wohoo").GetComponent<AudioSource> ().plays);
		Play.Run (Engine.step);
		Assert.Equal (1.5f, rigid.gravityScale);
		Assert.Equal (1.5f, GameObject.Find ("backWheel").rigidbody2D.gravityScale);
		Assert.Null (GameObject.Find ("dirt(Clone)"));
		Engine.SetAxis ("Horizontal", -1);
		Play.Run (0.3f);
		// Left input turns the body counterclockwise, so z rises from 0 into the range 5 to 90
		// degrees within 0.3 s.
		float angle = body.transform.rotation.eulerAngles.z;
		Assert.InRange (angle, 5, 90);
		Engine.SetAxis ("Horizontal", 0);
		Play.Run (0.2f);
		// The angle stays exactly the same after release, so the spin stops with the input instead
		// of the body keeping its angular velocity.
		Assert.Equal (angle, body.transform.rotation.eulerAngles.z);
		Engine.SetAxis ("Vertical", -1);
		Play.Run (Engine.step);
		// Down input brakes by switching on the motor of the body's own wheel joint.
		Assert.True (body.GetComponent<WheelJoint2D> ().useMotor);
	}

	[Fact]
	public void SpeedLimitStopsThePushAndTheAirGivesNone ()
	{
		Play.Start (3, "CFTS", 1);
		Play.Ride (2);
		Assert.InRange (Play.Body.rigidbody2D.velocity.x, 20, 20.6f);
		Play.Place (65);
		Play.Run (Engine.step);
		Play.Ride (0.5f);
		Assert.Equal (0, Play.Body.rigidbody2D.velocity.x);
	}

	[Fact]
	public void TouchPedalsRaceReleaseBrakeAndSpin ()
	{
		// The phone build with buttonON is steered by the pedal GUI textures, and each Touch plays
		// one frame.
		Play.Start (true, 3, "CFTS", 1, "buttonON", "true");
		WheelJoint2D back = GameObject.Find ("backWheel").GetComponent<WheelJoint2D> (), front = Play.Body.GetComponent<WheelJoint2D> ();
		Play.Touch ("RacePedal", TouchPhase.Began);
		Play.Run (0.5f);
		// Holding RacePedal drives the back wheel motor and throws dirt; ending the touch stops
		// both at once.
		Assert.True (Play.Body.rigidbody2D.velocity.x > 5);
		Assert.True (back.useMotor);
		Assert.NotNull (GameObject.Find ("dirt(Clone)"));
		Play.Touch ("RacePedal", TouchPhase.Ended);
		Assert.False (back.useMotor);
		Assert.Null (GameObject.Find ("dirt(Clone)"));
		Play.Touch ("BrakePedal", TouchPhase.Began);
		Assert.True (front.useMotor);
		Play.Touch ("BrakePedal", TouchPhase.Ended);
		Assert.False (front.useMotor);
		// In the air, RightPedal turns the body clockwise, so z wraps to between 270 and 355, and
		// LeftPedal then brings it back into 0 to 90.
		Play.Place (65);
		Play.Touch ("RightPedal", TouchPhase.Began);
		Play.Run (0.3f);
		Play.Touch ("RightPedal", TouchPhase.Ended);
		Assert.InRange (Play.Body.transform.rotation.eulerAngles.z, 270, 355);
		Play.Touch ("LeftPedal", TouchPhase.Began);
		Play.Run (0.3f);
		Assert.InRange (Play.Body.transform.rotation.eulerAngles.z, 0, 90);
	}

	[Fact]
	public void TiltLayoutAndTiltSpinInTheAir ()
	{
		Play.Start (true, 3, "CFTS", 1, "tiltON", "true");
		// Under tilt, the race pedal sits at 0.8 of the screen width.
		Assert.Equal (Screen.width * 0.8f, GameObject.Find ("RacePedal").GetComponent<GUITexture> ().pixelInset.x);
		Play.Place (65);
		// A tilt of 0.5 turns the airborne bike clockwise, and a tilt of 0 then leaves the angle
		// exactly where it was.
		Engine.Tilt (0.5f);
		Play.Run (0.3f);
		float angle = Play.Body.transform.rotation.eulerAngles.z;
		Assert.InRange (angle, 270, 355);
		Engine.Tilt (0);
		Play.Run (0.2f);
		Assert.Equal (angle, Play.Body.transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void ControlChooserPausesUntilChosenAndThePauseMenuResumesAndLeaves ()
	{
		// Without CFTS, the chooser has stopped time by 2.1 s; choosing 56 saves CFTS and buttonON
		// and restarts time.
		Play.Start (3);
		Play.Run (2.1f);
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Play.Shown ("Texture", "controlBack"));
		Play.Click ("56");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Play.Pref ("CFTS"));
		Assert.Equal ("true", PlayerPrefs.GetString ("buttonON"));
		Assert.Null (Play.Shown ("Texture", "controlBack"));
		// Button 22 pauses under the option panel and counts the pause in PACounter; 28 resumes
		// and 27 leaves for the map.
		Play.Click ("22");
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Play.Shown ("Texture", "optionBack"));
		Assert.Equal (1, Play.Pref ("PACounter"));
		Play.Click ("28");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Play.Shown ("Texture", "optionBack"));
		Play.Click ("22");
		Play.Click ("27");
		Assert.Equal ("LevelSelection", Play.Scene);
	}

	[Fact]
	public void ChooserOnlyOnceChosenEveryFourthPauseSetsPauseAndRestartReloads ()
	{
		// PACounter starts at 2, so the first pause makes 3 with Pause still 0, and the second
		// makes 4 and saves Pause as 1.
		Play.Start (3, "CFTS", 1, "PACounter", 2);
		Play.Run (2.5f);
		Assert.Equal (1, Time.timeScale);
		Play.Click ("22");
		Play.Click ("28");
		Assert.Equal (0, Play.Pref ("Pause"));
		Play.Click ("22");
		Assert.Equal (4, Play.Pref ("PACounter"));
		Assert.Equal (1, Play.Pref ("Pause"));
		int loads = Engine.loads;
		// Button 29 reloads the same scene, which counts once in Engine.loads.
		Play.Click ("29");
		Assert.Equal (loads + 1, Engine.loads);
		Assert.Equal ("Level1", Play.Scene);
	}

	[Fact]
	public void CoinsCountOnceTheTimerRunsDownAndAFlipAddsHalfASecond ()
	{
		Play.Start (3, "CFTS", 1);
		CoinCounter counter = GameObject.Find ("CoinCounter").GetComponent<CoinCounter> ();
		GameObject coin = GameObject.Find ("Coin");
		// By 0.84 s the bike has taken the coin: the coin is destroyed, the Label styled labels
		// reads 1, and the counter has played one one-shot.
		Play.Ride (0.8f);
		Play.Run (Engine.step);
		Assert.True (coin == null);
		Assert.Equal ("1", Play.Shown ("Label", "labels").text);
		Assert.Equal (1, counter.GetComponent<AudioSource> ().oneShots);
		Assert.StartsWith ("00:29:", Engine.screen.Where (d => d.kind == "Label").ElementAt (1).text);
		RideIntoTheAir ();
		Engine.SetAxis ("Horizontal", -1);
		// before holds the timer as it was ahead of the step that raised FlipGUI; that step counts
		// down one step and adds 0.5 s, so the timer ends at before − step + 0.5.
		float before = counter.myTimer;
		for (int i = 0; i < 100 && Play.Pref ("FlipGUI") == 0; i++) {
			before = counter.myTimer;
			Play.Run (Engine.step);
		}
		Engine.SetAxis ("Horizontal", 0);
		Assert.Equal (before - Engine.step + 0.5f, counter.myTimer, 3);
		Assert.NotNull (Play.Shown ("Button", "35"));
		Play.Run (2.6f);
		Assert.Null (Play.Shown ("Button", "35"));
		Assert.Equal (0, Play.Pref ("Destroyed"));
		// A timer set far below zero ends the run within one step and saves Destroyed as 1.
		counter.myTimer = -29.99f;
		Play.Run (Engine.step);
		Assert.Equal (1, Play.Pref ("Destroyed"));
	}

	[Fact]
	public void FinishingScoresStarsAddsTheCoinsAndOffersTheNextLevel ()
	{
		Play.Start (3, "CFTS", 1, "TotalCoins", 10);
		int ads = AdsManager.Instance.interstitials;
		// Nine seconds of throttle reach the finish: three stars, level 1 cleared, and the lap's
		// five coins added (10 + 5 = 15), along with one interstitial and a banner.
		Play.Ride (9);
		Assert.Equal (1, Play.Pref ("MissionCom"));
		Assert.Equal (1, Play.Pref ("Lev1Clear"));
		Assert.Equal (1, Play.Pref ("threeStar"));
		Assert.Equal (15, Play.Pref ("TotalCoins"));
		Assert.Equal (ads + 1, AdsManager.Instance.interstitials);
		Assert.True (AdsManager.Instance.bannerShown);
		// About four seconds later time stops under the completion panel, which draws three items
		// styled 34 and the lap's 5 coins; 28 then goes on to Level2 with time running.
		Play.Run (4);
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Play.Shown ("Texture", "comBack"));
		Assert.Equal (3, Engine.screen.Count (d => d.style == "34"));
		Assert.Equal ("5", Play.Shown ("Label", "label").text);
		Play.Click ("28");
		Assert.Equal ("Level2", Play.Scene);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void StarsByTimeLeftForfeitAtNoneAndCoinsAddedOnce ()
	{
		// Each row holds the timer at the finish, the stars expected and the coins expected: below
		// zero forfeits all stars and the lap's coin, while 1.5 gives one star, 3 gives two and 10
		// gives three. A result of 101 also shows the single coin is added once, even though
		// MissionCom stays set for 0.1 s of frames.
		foreach (float[] c in new[] { new float[] { -1, 0, 100 }, new float[] { 1.5f, 1, 101 }, new float[] { 3, 2, 101 }, new float[] { 10, 3, 101 } }) {
			Play.Start (3, "CFTS", 1, "TotalCoins", 100);
			Play.Ride (0.8f);
			GameObject.Find ("CoinCounter").GetComponent<CoinCounter> ().myTimer = c [0];
			PlayerPrefs.SetInt ("MissionCom", 1);
			Play.Run (0.1f);
			Assert.Equal (new[] { c [1] > 0, c [1] > 1, c [1] > 2 }, new[] { Play.Pref ("oneStar") == 1, Play.Pref ("twoStar") == 1, Play.Pref ("threeStar") == 1 });
			Assert.Equal ((int)c [2], Play.Pref ("TotalCoins"));
		}
	}

	[Fact]
	public void FinishRefusesADestroyedBikeSetsLevelClearEverySecondAndPausesAfterFourSeconds ()
	{
		Play.Start (3, "CFTS", 1);
		Play.Place (159);
		// A destroyed bike that crosses the finish neither completes the mission nor clears the
		// level.
		PlayerPrefs.SetInt ("Destroyed", 1);
		Play.Run (Engine.step);
		Assert.Equal (0, Play.Pref ("MissionCom"));
		Assert.Equal (0, Play.Pref ("Lev1Clear"));

		// SUA counts finishes; LevelClear is set when SUA goes from 3 to 4 but not from 2 to 3,
		// and NoAdsOk holds it back.
		Play.Start (3, "CFTS", 1, "SUA", 2);
		Play.Place (159);
		PlayerPrefs.SetInt ("ThisLapCoin", 250);
		Play.Run (Engine.step);
		Assert.Equal (3, Play.Pref ("SUA"));
		Assert.Equal (0, Play.Pref ("LevelClear"));
		// Time keeps running for 3.9 s after the finish and has stopped by 4.1 s.
		Play.Run (3.9f);
		Assert.Equal (1, Time.timeScale);
		Play.Run (0.2f);
		Assert.Equal (0, Time.timeScale);
		// A lap of many coins counts up to its end after the pause.
		Play.Run (1);
		// The count reaches 250 even though timeScale is 0.
		Assert.Equal ("250", Play.Shown ("Label", "label").text);

		Play.Start (3, "CFTS", 1, "SUA", 3);
		Play.Place (159);
		Play.Run (Engine.step);
		Assert.Equal (1, Play.Pref ("LevelClear"));

		Play.Start (3, "CFTS", 1, "SUA", 3, "NoAdsOk", 1);
		Play.Place (159);
		Play.Run (Engine.step);
		Assert.Equal (0, Play.Pref ("LevelClear"));
	}

	[Fact]
	public void CrashTearsTheBikeDownAndTapToRetryReloads ()
	{
		Play.Start (3, "CFTS", 1, "adCounting", 1);
		GameObject body = Play.Body, camera = GameObject.Find ("Main Camera");
		body.transform.position = new Vector3 (65, 4, 0);
		body.rigidbody2D.velocity = new Vector2 (0, 20);
		Play.Run (0.2f);
		Assert.Equal (1, Play.Pref ("Destroyed"));
		Assert.Equal (2, Play.Pref ("adCounting"));
		// The crash removes the touch controls, plays ouch on the Bike object, spawns a wreck and
		// a blast, shakes the camera and keeps it within 1 unit of the body, and enables tap to
		// retry.
		Assert.Null (GameObject.Find ("TouchButtons"));
		AudioSource ouch = GameObject.Find ("Bike").GetComponent<AudioSource> ();
		Assert.Equal ("ouch", ouch.lastOneShot.name);
		Assert.NotNull (GameObject.Find ("wreck(Clone)"));
		Assert.NotNull (GameObject.Find ("blast(Clone)"));
		Assert.InRange (camera.GetComponent<CameraShake> ().shake, 1, 1.99f);
		Assert.InRange (((Vector2)camera.transform.position - (Vector2)body.transform.position).magnitude, 0, 1);
		Assert.True (GameObject.Find ("TapToRetry").GetComponent<TaptoRetry> ().enabled);
		// Head and riderBody are gone even to Engine.Find, and body no longer turns up in
		// GameObject.Find; the reference kept from before still has its bikePower, now disabled,
		// and has lost its joints.
		Assert.True (Engine.Find ("head") == null && Engine.Find ("riderBody") == null);
		Assert.Null (GameObject.Find ("body"));
		Assert.True (body.GetComponent<SpringJoint2D> () == null && body.GetComponent<WheelJoint2D> () == null);
		Assert.True (GameObject.Find ("backWheel").GetComponent<WheelJoint2D> () == null);
		Assert.False (body.GetComponent<bikePower> ().enabled);
		Play.Run (3);
		Assert.NotNull (Play.Shown ("GUITexture", "TapPrompt"));
		int loads = Engine.loads;
		// Two taps are played, one frame each, and together they cause exactly one reload;
		// Destroyed reads 0 a frame later.
		Engine.Click (640, 360);
		Play.Run (Engine.step);
		Engine.Click (640, 360);
		Play.Run (Engine.step);
		Assert.Equal (loads + 1, Engine.loads);
		Play.Run (Engine.step);
		Assert.Equal (0, Play.Pref ("Destroyed"));
		// Next on the reloaded body loads Level2, and Restart there reloads Level2, making three
		// loads since the count was taken.
		Engine.Find ("body").SendMessage ("Next");
		Play.Run (Engine.step);
		Assert.Equal ("Level2", Play.Scene);
		Engine.Find ("body").SendMessage ("Restart");
		Play.Run (Engine.step);
		Assert.Equal ("Level2", Play.Scene);
		Assert.Equal (loads + 3, Engine.loads);
	}

	[Fact]
	public void LandingUpsideDownADeadlyBlockAndTheLeftCutterEachCrashTheBike ()
	{
		Play.Start (3, "CFTS", 1);
		// Turned upside down at the start, the body crashes within two steps.
		Play.Body.transform.rotation = Quaternion.Euler (0, 0, 180);
		Play.Run (Engine.step * 2);
		Assert.Equal (1, Play.Pref ("Destroyed"));
		Assert.NotNull (GameObject.Find ("wreck(Clone)"));

		Play.Start (3, "CFTS", 1);
		// A 1-unit box placed at 1.4, 1.2 crashes the bike within two steps, both for ONCOLLEnter
		// and for the left cutter below.
		Play.Add<ONCOLLEnter> (1.4f, 1.2f, 1);
		Play.Run (Engine.step * 2);
		Assert.Equal (1, Play.Pref ("Destroyed"));

		Play.Start (3, "CFTS", 1);
		Play.Add<RotatecutterLEft> (1.4f, 1.2f, 1).cutter = new GameObject ("blade");
		Play.Run (Engine.step * 2);
		Assert.Equal (1, Play.Pref ("Destroyed"));

		// A cutter above the body that meets only the rider's head.
		Play.Start (3, "CFTS", 1);
		Play.Add<RotateCutter> (0, 3.8f, 2).cutter = new GameObject ("blade");
		Play.Run (Engine.step * 2);
		Assert.Equal (1, Play.Pref ("Destroyed"));
	}

	[Fact]
	public void CrashCountRollsOverToGameOverAndTheCrashRunsOnce ()
	{
		// adCounting rolls over from 4 to 0 on this crash and saves GameOver, and a single Bike
		// one-shot after a full second shows the crash is handled once, not every frame.
		Play.Start (3, "CFTS", 1, "adCounting", 4);
		PlayerPrefs.SetInt ("Destroyed", 1);
		Play.Run (1);
		Assert.Equal (1, Play.Pref ("GameOver"));
		Assert.Equal (0, Play.Pref ("adCounting"));
		Assert.Equal (1, GameObject.Find ("Bike").GetComponent<AudioSource> ().oneShots);
	}
}
