// Stand-in for the ad service that MainMenu, MissionCom, TapTC and bikePower call. No ad network: it
// keeps whether the banner shows and how many interstitials were asked for, and prints a line for each.
using UnityEngine;

public class AdsManager
{
	static AdsManager instance;
	public bool bannerShown;
	public int interstitials;

	public static AdsManager Instance {
		get {
			if (instance == null) {
				instance = new AdsManager ();
			}
			return instance;
		}
	}

	public void showBanner ()
	{
		bannerShown = true;
		Debug.Log ("Ads: banner shown");
	}

	public void hideBanner ()
	{
		bannerShown = false;
		Debug.Log ("Ads: banner hidden");
	}

	public void ShowInterstitail ()
	{
		interstitials++;
		Debug.Log ("Ads: interstitial " + interstitials);
	}
}
