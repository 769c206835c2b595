using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TitleBlinksAndItsPlayButtonReachesTheMenuWithTheMusic ()
	{
		Play.Start (0);
		Assert.NotNull (Play.Shown ("GUITexture", "TapToStart"));
		// The prompt is drawn on the first frame, gone 0.6 s later and back after another 0.6 s,
		// which pins both halves of its blink.
		Play.Run (0.6f);
		Assert.Null (Play.Shown ("GUITexture", "TapToStart"));
		Play.Run (0.6f);
		Assert.NotNull (Play.Shown ("GUITexture", "TapToStart"));
		// The interstitial count is read first because only the change is compared: no ad by 2.9 s
		// after the click, then exactly one more by 3.1 s, while the title scene is still loaded.
		int ads = AdsManager.Instance.interstitials;
		GameObject.Find ("TapTC").SendMessage ("playBtnClick");
		Play.Run (2.9f);
		Assert.NotNull (Play.Shown ("GUITexture", "Loading"));
		Assert.Equal (ads, AdsManager.Instance.interstitials);
		Play.Run (0.2f);
		Assert.Equal (ads + 1, AdsManager.Instance.interstitials);
		Assert.Equal ("Title", Play.Scene);
		Play.Run (3);
		Assert.Equal ("MainMenu", Play.Scene);
		// The same Music source keeps playing after the Garage loads and stops once Level1 loads.
		AudioSource music = GameObject.Find ("Music").GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		Application.LoadLevel ("Garage");
		Play.Run (0.1f);
		Assert.True (music.isPlaying);
		Application.LoadLevel ("Level1");
		Play.Run (0.1f);
		Assert.False (music.isPlaying);
	}

	[Fact]
	public void MainMenuShowsCoinsSetsControlsMutesAndOpensTheGarage ()
	{
		Play.Start (1, "TotalCoins", 42);
		Assert.Equal ("42", Play.Shown ("Label", "label").text);
		// Button 3 is clicked again before each choice; 55 and 56 each save their own pref as
		// true, and 56 also turns tiltON back to false.
		Play.Click ("3");
		Assert.NotNull (Play.Shown ("Texture", "opMainBack"));
		Play.Click ("55");
		Assert.Equal ("true", PlayerPrefs.GetString ("tiltON"));
		Play.Click ("3");
		Play.Click ("56");
		Assert.Equal ("true", PlayerPrefs.GetString ("buttonON"));
		Assert.Equal ("false", PlayerPrefs.GetString ("tiltON"));
		Play.Click ("3");
		Play.Click ("6");
		Assert.True (AudioListener.pause);
		Assert.Equal (1, Play.Pref ("Musics"));
		Play.Click ("7");
		Assert.False (AudioListener.pause);
		Assert.Equal (0, Play.Pref ("Musics"));
		Play.Click ("6");
		Play.Click ("25");
		// Pause is forced off by hand before the reload, so the true read 0.04 s later can only
		// come from the menu reapplying the muted state saved by the last click on 6.
		AudioListener.pause = false;
		Application.LoadLevel ("MainMenu");
		Play.Run (0.04f);
		Assert.True (AudioListener.pause);
		// Only one frame is played after this click, so button 36 and the Garage scene must
		// already be there in that frame.
		Play.Click ("2", 0, 1);
		Assert.NotNull (Play.Shown ("Button", "36"));
		Assert.Equal ("Garage", Play.Scene);
	}

	[Fact]
	public void MainMenuShopLinksAndExitConfirm ()
	{
		// With ShopWind saved as 1, the menu opens on the shop panel instead of the main
		// background; button 25 closes it and saves 0.
		Play.Start (1, "ShopWind", 1);
		Assert.NotNull (Play.Shown ("Texture", "shopBack"));
		Assert.Null (Play.Shown ("Texture", "mainback"));
		Play.Click ("25");
		Assert.Equal (0, Play.Pref ("ShopWind"));
		Play.Click ("4");
		Play.Click ("5");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en", Engine.log);
		Assert.Contains (Engine.log, line => line.StartsWith ("OpenURL https://www.facebook.com/sharer/"));
		// Escape needs two steps before the exit panel shows; 53 closes it without quitting, while
		// 52 after a second Escape asks to quit.
		Engine.PressKey (KeyCode.Escape);
		Play.Run (Engine.step * 2);
		Assert.NotNull (Play.Shown ("Texture", "exitBack"));
		Play.Click ("53");
		Assert.Null (Play.Shown ("Texture", "exitBack"));
		Assert.False (Engine.quitAsked);
		Engine.PressKey (KeyCode.Escape);
		Play.Run (Engine.step * 2);
		Play.Click ("52");
		Assert.True (Engine.quitAsked);
	}

	[Fact]
	public void GarageBuysTheSecondBikeAtItsExactPriceOnceAndRidesIt ()
	{
		// The second bike costs exactly 300: one step forward with 45 still shows 300, and buying
		// with 49 leaves 0 and hides 49.
		Play.Start (15, "TotalCoins", 300);
		Play.Click ("45");
		Assert.Equal ("300", Play.Shown ("Label", "label").text);
		Play.Click ("49");
		Assert.Equal (0, Play.Pref ("TotalCoins"));
		Assert.Equal (1, Play.Pref ("purchase1"));
		Assert.Null (Play.Shown ("Button", "49"));
		Play.Click ("48");
		Assert.Equal ("LevelSelection", Play.Scene);
		Assert.Equal (2, Play.Pref ("BikeSelected"));
	}

	[Fact]
	public void GarageSendsShortPlayersToTheShopSellsTheThirdBikeBrowsesToTheLastAndGoesBack ()
	{
		// With 299 coins, the first bike has no back button 44 and the unbought second bike has no
		// ride button 48. Pressing 49 sends the player to the menu's shop with the coins
		// untouched.
		Play.Start (15, "TotalCoins", 299);
		Assert.Null (Play.Shown ("Button", "44"));
		Play.Click ("45");
		Assert.Null (Play.Shown ("Button", "48"));
		Play.Click ("49");
		Assert.Equal ("MainMenu", Play.Scene);
		Assert.Equal (1, Play.Pref ("ShopWind"));
		Assert.Equal (299, Play.Pref ("TotalCoins"));

		Play.Start (15, "TotalCoins", 800);
		Play.Click ("45");
		Play.Click ("45");
		Play.Click ("49");
		Assert.Equal (0, Play.Pref ("TotalCoins"));
		Assert.Equal (3, Play.Pref ("purchase2"));
		Assert.NotNull (Play.Shown ("Button", "48"));
		// Two more steps forward hide 45, so no bike lies beyond; one step back with 44 brings it
		// back.
		Play.Click ("45");
		Play.Click ("45");
		Assert.Null (Play.Shown ("Button", "45"));
		Play.Click ("44");
		Assert.NotNull (Play.Shown ("Button", "45"));
		Play.Click ("47");
		Assert.Equal ("MainMenu", Play.Scene);
	}

	[Fact]
	public void LevelMapOpensLevel1AndKeepsLockedLevelsShut ()
	{
		// A saved adCounting of 3 is reset to 0 when this map loads.
		Play.Start (2, "adCounting", 3);
		Assert.Equal (0, Play.Pref ("adCounting"));
		Assert.NotNull (Play.Shown ("Button", "21"));
		Play.Click ("20", 1);
		Assert.Equal ("LevelSelection", Play.Scene);
		Play.Click ("20", 0);
		Assert.Equal ("Level1", Play.Scene);
	}

	[Fact]
	public void LevelMapOpensALevelOnceTheOneBeforeIsCleared ()
	{
		// With levels 1 and 2 cleared, buttons 9 and 10 are drawn but 11 is not, and the third
		// style 20 button opens Level3 while the fourth stays shut.
		Play.Start (2, "Lev1Clear", 1, "Lev2Clear", 1);
		Assert.NotNull (Play.Shown ("Button", "9"));
		Assert.NotNull (Play.Shown ("Button", "10"));
		Assert.Null (Play.Shown ("Button", "11"));
		Play.Click ("20", 3);
		Assert.Equal ("LevelSelection", Play.Scene);
		Play.Click ("20", 2);
		Assert.Equal ("Level3", Play.Scene);
		Play.Start (2);
		Play.Click ("25");
		Assert.Equal ("Garage", Play.Scene);
	}

	[Fact]
	public void LoadingOverlayDrawsOnlyWhenEnabledAndTheFadeMovesByItsSpeed ()
	{
		Play.Start (2);
		Assert.Null (Play.Shown ("Button", "36"));
		// The fade starts at alpha 1 and drops 0.8 per second, so after one step it is 1 − 0.8 ×
		// step; the 0.52 below is this 0.5 s plus the step Play.Start already played.
		Assert.Equal (1 - 0.8f * Engine.step, Play.Shown ("Texture", "fade").alpha, 3);
		Play.Run (0.5f);
		Assert.Equal (1 - 0.8f * 0.52f, Play.Shown ("Texture", "fade").alpha, 2);
		Play.Run (1);
		// Alpha stops at 0 rather than going negative.
		Assert.Equal (0, Play.Shown ("Texture", "fade").alpha);
		// BeginFade(1) turns the fade back in at the same speed: 0.8 × 0.5 = 0.4.
		GameObject.Find ("Fading").GetComponent<Fading> ().BeginFade (1);
		Play.Run (0.5f);
		Assert.Equal (0.4f, Play.Shown ("Texture", "fade").alpha, 2);
		Object.DontDestroyOnLoad (GameObject.Find ("Fading"));
		Application.LoadLevel ("Garage");
		Play.Run (0.6f);
		Assert.Equal (0, Play.Shown ("Texture", "fade").alpha);
		// The loading overlay draws its buttons 36 and 37 only once it is enabled, from the next
		// frame on.
		GameObject.Find ("LoadingScreen").GetComponent<LoadingScreen> ().enabled = true;
		Play.Run (Engine.step);
		Assert.NotNull (Play.Shown ("Button", "36"));
		Assert.NotNull (Play.Shown ("Button", "37"));
	}
}
