/*
 * Keeps the lap's coin count and a countdown shown as labels, with PlayerPrefs as the link to
 * other scripts. Start clears the star flags, CountNow and ThisLapCoin. Update adds each pending
 * CountNow to the count, plays coinSound and mirrors the total into ThisLapCoin. Once MissionCom
 * is 1, it awards star flags from the time left and adds the coins to TotalCoins, just once per
 * instance. Timer also adds half a second whenever Flip is set.
 */
using UnityEngine;

public class CoinCounter : MonoBehaviour {
	private int currentCoin;
	public AudioClip coinSound;
	public GUIStyle labels;
	bool oneTime;
	public float myTimer;
	
	//Timer
	int minutes;
	int seconds;
	int fraction;
	string textTime;

	void Start ()
	{
		PlayerPrefs.SetInt("oneStar", 0);
		PlayerPrefs.SetInt("twoStar", 0);
		PlayerPrefs.SetInt("threeStar", 0);
		oneTime = true;
		currentCoin = 0;
		PlayerPrefs.SetInt("CountNow",0);
		PlayerPrefs.SetInt("ThisLapCoin", 0);

	}
	void Timer ()
	{
		#region Timer Codes
		if (myTimer > -30)
		{
			myTimer -= Time.deltaTime;
		}
		// Past -30 the countdown stops decrementing, and Destroyed is written again every frame.
		if (myTimer < -30)
		{
			PlayerPrefs.SetInt ("Destroyed", 1);
		}
		minutes = (int)myTimer / 60;
		seconds = (int)myTimer % 60;
		// Negative times give negative parts: -1.25 gives minutes 0, seconds -1 and fraction -25.
		fraction = (int)(myTimer * 100) % 100;
		if(PlayerPrefs.GetInt("Flip") == 1)
		{
			myTimer = myTimer + 0.5f;
			PlayerPrefs.SetInt("FlipGUI", 1);
			PlayerPrefs.SetInt("Flip", 0);
		}
		#endregion
	}
	void Update ()
	{
		#region Coin Codes
		// Coins report pickups through CountNow, the number picked up since the last frame.
		if(PlayerPrefs.GetInt("CountNow") > 0)
		{
			currentCoin += PlayerPrefs.GetInt("CountNow");
			audio.PlayOneShot (coinSound);
			PlayerPrefs.SetInt("CountNow", 0);
			PlayerPrefs.SetInt("ThisLapCoin", currentCoin);
		}
		if (PlayerPrefs.GetInt ("MissionCom") == 1 && oneTime)
		{
			// Stars follow the seconds left: 3.5 earns one and two. At zero or below the coins are
			// dropped, so TotalCoins gains nothing.
			if (myTimer <= 0)
			{
				currentCoin = 0;
			}
			else if (myTimer > 0 && myTimer <= 2)
			{
				PlayerPrefs.SetInt ("oneStar", 1);
			}
			else if (myTimer > 2 && myTimer <= 5)
			{
				PlayerPrefs.SetInt ("oneStar", 1);
				PlayerPrefs.SetInt ("twoStar", 1);
			}
			else if (myTimer > 5)
			{
				PlayerPrefs.SetInt ("oneStar", 1);
				PlayerPrefs.SetInt ("twoStar", 1);
				PlayerPrefs.SetInt ("threeStar", 1);
			}
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + currentCoin);
			PlayerPrefs.Save ();
			oneTime = false;
		}
		#endregion

		Timer ();
		
	}

	void OnGUI()
	{
		if(PlayerPrefs.GetInt("isload") == 0 && PlayerPrefs.GetInt("Options")== 0 && Application.loadedLevel != 1)
		{
		#region Coin GUI
		GUI.Label (new Rect (Screen.width * .49f, Screen.height * .015f, 0, 0), currentCoin.ToString(), labels);
		// Font size is set after drawing, so it applies from the next call: 1280+720 gives 40.
		labels.fontSize = Mathf.RoundToInt(((Screen.width+Screen.height) * 0.02f));
		#endregion

		#region Timer GUI
		textTime = string.Format ("{0:00}:{1:00}:{2:00}" , minutes, seconds, fraction);
		GUI.Label(new Rect (Screen.width * .115f, Screen.height * 0.06f, 0, 0), textTime, labels);
		#endregion
		}
	}
}
