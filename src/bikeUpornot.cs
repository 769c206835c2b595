using UnityEngine;

public class bikeUpornot : MonoBehaviour {
	public bikePower obj;
	public int whichBike;
	public Texture2D show;
	private float timer;
	private bool showNow;
	public bool twoBike;
	// Use this for initialization
	void Start () {
		showNow = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The banner shows for 3 seconds, and the timer starts again for a later trigger.
		if (showNow) {
			timer += Time.deltaTime;
			if (timer > 3.0f) {
				showNow = false;
				timer = 0;
			}
		}
	}

	/// <summary>
	/// Raises the bike's speed limit on entry. A single-bike trigger applies 80 only to the
	/// matching bike, and a two-bike trigger applies 100 to every bike id up to whichBike.
	/// </summary>
	void OnTriggerEnter2D(Collider2D Col)
	{
		if (Col.gameObject.tag == "Bike") {
			if(!twoBike)
			{
			if (PlayerPrefs.GetInt ("BikeSelected") == whichBike) {
				obj.speedLimit = 80;
				showNow = true;
			}
			}else if(twoBike)
			{
				if(PlayerPrefs.GetInt ("BikeSelected") <= whichBike)
				{
					obj.speedLimit = 100;
					showNow = true;
				}
			}
		}
	}

	void OnGUI()
	{
		if (showNow) {
			GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.1f, Screen.width *0.4f,Screen.height *0.4f),show);
		}
	}



}
