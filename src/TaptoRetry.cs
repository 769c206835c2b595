/*
 * After a three-second delay, blinks a tap prompt every half second and reloads the current level
 * once touch and click input exceeds one.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaptoRetry : MonoBehaviour {
	public GUITexture tap;
	public GameObject tapObj;
	float timer;
	float timer2;
	bool tapShown;
	/// <summary>
	/// Never cleared between frames, so one touch held two frames, or two clicks, reaches 2 and
	/// reloads.
	/// </summary>
	int fingerCount = 0;
	float timer3;

	// Use this for initialization
	void Start () {
		tapShown = true;
		tap.transform.position = Vector3.zero;
		// Zero position and scale let pixelInset alone set the texture's screen rectangle.
		tap.transform.localScale = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
		timer3 += Time.deltaTime;
		if(timer3 > 3){
			tap.pixelInset = new Rect (Screen.width * 0.3f, Screen.height * 0.03f, Screen.width * 0.37f, Screen.height * 0.2f );
			timer += Time.deltaTime;

			if(timer > 0.5f){
				if(tapShown == true){
					tapObj.SetActive(false);
					tapShown = false;
					timer = 0;
				}else if(tapShown == false){
					tapObj.SetActive(true);
					tapShown = true;
					timer = 0;
				}	
			}
				
		//IF FINGER TOUCH BUTTON
				foreach(Touch touch in Input.touches)
				{
					TouchPhase phase = touch.phase;
					if(phase != TouchPhase.Ended && phase != TouchPhase.Canceled)
					{
						fingerCount++;
					}
				}
				if (Input.GetMouseButtonDown(0))
				{
					fingerCount++;
				}
				if(fingerCount > 1){
					Application.LoadLevel(Application.loadedLevel);
				}			
			}
	}//UPDATE
}//CLASS
