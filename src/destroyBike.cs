/*
 * Watches the shared "Destroyed" PlayerPrefs flag and, on the first frame it reads 1, runs the
 * crash sequence once. That sequence updates the "adCounting" counter, hides the touch buttons,
 * plays a sound, spawns wreck and explosion prefabs, shakes the camera, removes rider parts and
 * deactivates this object. The joints are cached in Start and destroyed in that same frame so the
 * bike parts come apart. Restart and Next reload or advance by build index.
 */
using UnityEngine;

public class destroyBike : MonoBehaviour {

	public GameObject bike;
	public GameObject crank;
	public GameObject backtyre;
	SpringJoint2D spring;
	HingeJoint2D hinge;
	WheelJoint2D wheel;
	HingeJoint2D crankHinge;
	HingeJoint2D backtyreHinge;
	WheelJoint2D backtyreWheel;
	float timer1;
	public AudioClip ouchClip;
	public AudioSource ouch;
	bool played;
	public GameObject restart;
	public GameObject fade;
	public GameObject destroyedBike;
	public GameObject bomb;
	public GameObject head;
	public GameObject body;
	public GameObject frontTyre;
	public GameObject backTyre;
	public GameObject maincamera;
	public GameObject enableTap;
	bool failanalytic;
	int levelNumber;

	// Use this for initialization
	void Start () {
	
		failanalytic=true;
		levelNumber=Application.loadedLevel-2;




		// PlayerPrefs persists between scenes, so both flags are cleared here; otherwise a crash
		// from an earlier run would trigger the sequence immediately.
		PlayerPrefs.SetInt ("BikeDestroyedNow",0);
		PlayerPrefs.SetInt ("Destroyed",0);
		timer1 = 0f;
		played = true;

		spring = bike.GetComponent<SpringJoint2D> ();
		hinge = bike.GetComponent<HingeJoint2D> ();
		wheel = bike.GetComponent<WheelJoint2D> ();
		crankHinge = crank.GetComponent<HingeJoint2D> ();
		backtyreHinge = backtyre.GetComponent<HingeJoint2D> ();
		backtyreWheel = backtyre.GetComponent<WheelJoint2D> ();
	}

	void Update () {
	
		if (PlayerPrefs.GetInt ("Destroyed") == 1) {
			
			if (played) {
				int crashCount = PlayerPrefs.GetInt ("adCounting");
				// Counter cycle from 0: crashes 1 to 4 raise it to 4, and crash 5 sees 4, sets
				// "GameOver" and resets it to 0. With "NoAdsOk" nonzero, nothing changes at 4 and
				// the count stays there.
				if (crashCount == 4) {


					if (PlayerPrefs.GetInt ("NoAdsOk") == 0) {

						PlayerPrefs.SetInt ("adCounting", 0);
						PlayerPrefs.SetInt ("GameOver", 1);
						PlayerPrefs.Save ();

					}





				} else {
					crashCount += 1;
					PlayerPrefs.SetInt ("adCounting", crashCount);
					PlayerPrefs.Save ();
				}
				// Throws if no active object named "TouchButtons" exists, since Find returns null.
				GameObject.Find ("TouchButtons").SetActive (false);
				ouch.PlayOneShot (ouchClip);
				played = false;
				enableTap.GetComponent<TaptoRetry> ().enabled = true;
				Instantiate (destroyedBike, gameObject.transform.position, Quaternion.identity);
				Instantiate (bomb, gameObject.transform.position, Quaternion.identity);

				maincamera.GetComponent<CameraShake> ().shake = 2f;
				maincamera.GetComponent<CameraShake> ().shakeAmount = 1f;





				Destroy (body);
				Destroy (head);
				frontTyre.transform.SetParent (fade.transform);
				backTyre.transform.SetParent (fade.transform);
				// Deactivating stops Update after this frame, so the sequence and the joint
				// removal below run once. The remaining lines still execute now.
				gameObject.SetActive (false);
				PlayerPrefs.SetInt ("BikeDestroyedNow",1);

				PlayerPrefs.SetInt ("camerarotate",0);




			}


			timer1 += Time.deltaTime;
		
			if (timer1 > 1f) {
				
			}

			Destroy (spring);
			Destroy (hinge);
			Destroy (wheel);
			Destroy (crankHinge);
			Destroy (backtyreHinge);
			Destroy (backtyreWheel);
			bike.GetComponent<bikePower> ().enabled = false;
		}


	}

	public void Restart(){
		// Reloads the current scene by its build index.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Next(){
		// The next build index must exist in the build settings for this to load.
		Application.LoadLevel (Application.loadedLevel+1);
	}
}
