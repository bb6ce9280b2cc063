/*
 * Runs the host in process under xUnit: each test gets a new instance, whose constructor sends
 * Console output to a StringWriter and loads a round with mass 120, 3 kills, 45 coins and level 7.
 * Tests feed host command lines and compare the printed lines; Run clears the buffer first, so it
 * returns only what its own lines printed.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests {
	StringWriter console = new StringWriter();

	public Tests(){
		Console.SetOut (console);
		Host.Load (new[] { "120", "3", "45", "7" });
	}

	string Run(params string[] lines){
		console.GetStringBuilder ().Clear ();
		foreach (string line in lines) {
			Host.Run (line);
		}
		return console.ToString ();
	}

	[Fact]
	public void FrameCounterFollowsItsAverage(){
		// Awake already ran in Load, so these are set to other values and Awake is sent again so
		// the asserts show its effect.
		QualitySettings.vSyncCount = 1;
		Application.targetFrameRate = 0;
		string output = Run ("FPSDisplay Awake", "frame 0.02", "frame 0.03");
		Assert.Equal (0, QualitySettings.vSyncCount);
		Assert.Equal (100, Application.targetFrameRate);
		// Both lines fit an average moving a tenth of the way toward each frame time: 0.02 × 0.1 =
		// 0.002 s (500 fps), then 0.002 + 0.028 × 0.1 = 0.0048 s (about 208 fps).
		Assert.Equal ("GUI: 2.0 ms (500 fps)\nGUI: 4.8 ms (208 fps)\n", output);
	}

	[Fact]
	public void OpenShowsTheRound(){
		// The buffer still holds Load's output here, since Run has not cleared it yet.
		Assert.Contains ("ResultPage hidden", console.ToString ());
		string output = Run ("ResultPage Open");
		foreach (string line in new[] { "ResultPage shown", "Photon: left the room", "sizeCount: 120", "enemiesCollectedCount: 3", "coinsTxt: 45", "promoType1 shown\npromoImg1 sprite: icon2", "updateFidgetBtn shown", "Leaderboard size=120", "Analytics: level_up level=7 fidget=0 mass=120", "Ad: interstitial lc" }) {
			Assert.Contains (line, output);
		}
		Assert.DoesNotContain ("interactable", output);
	}

	[Fact]
	public void OfflineOpenKeepsTheRoomAndPostsTheStoredBest(){
		Host.Load (new[] { "120", "3", "45", "7", "offline" });
		PlayerPrefs.SetInt (StoreManager.Best_Score, 500);
		string output = Run ("ResultPage Open");
		Assert.DoesNotContain ("Photon", output);
		Assert.Contains ("Leaderboard size=500", output);
	}

	[Fact]
	public void PromosTakeTurnsOnlyWithTheirIcons(){
		// The GirlGameConfigs Awake below copies icon3 back, so promos can show again.
		GirlGameConfigs.moreIcon3 = null;
		Assert.DoesNotContain ("promoType1 shown", Run ("ResultPage Open"));
		Run ("GirlGameConfigs Awake");
		// Four opens expect promo 1, 2, 3 and then 1 again.
		foreach (string promo in new[] { "1 shown\npromoImg1 sprite: icon2", "2 shown\npromoImg2 sprite: icon3", "3 shown\npromoImg3 sprite: icon4", "1 shown\npromoImg1 sprite: icon2" }) {
			Assert.Contains ("promoType" + promo, Run ("ResultPage Open"));
		}
	}

	[Fact]
	public void PlayLoadsTheMenu(){
		Assert.Equal ("Sound: click\nLevel loaded: Menu\n", Run ("ResultPage playClick"));
	}

	[Fact]
	public void RateOpensThePopupAndDisablesRateOnceRated(){
		Assert.Contains ("RatePopup shown\ntitleTxt: My Game\nmessageTxt: " + GirlGameConfigs.rateMessage, Run ("ResultPage RateClick"));
		Assert.Contains ("URL opened: " + GirlGameConfigs.storeLink, Run ("RatePopup rateClick"));
		Assert.Contains ("rateBtn interactable: False", Run ("ResultPage Open"));
	}

	[Fact]
	public void ShareOpensFacebookForTheStoreLink(){
		Assert.Contains ("URL opened: https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString (GirlGameConfigs.storeLink), Run ("ResultPage shareClick"));
	}

	[Fact]
	public void MoreGamesAndPromosOpenTheirLinks(){
		Assert.EndsWith (GirlGameConfigs.moreiconlink + "\n", Run ("ResultPage moreGamesIconClick"));
		Assert.EndsWith (GirlGameConfigs.moreiconlink2 + "\n", Run ("ResultPage promoType1Click"));
		Assert.EndsWith (GirlGameConfigs.moreiconlink3 + "\n", Run ("ResultPage promoType2Click"));
		Assert.EndsWith (GirlGameConfigs.moreiconlink4 + "\n", Run ("ResultPage promoType3Click"));
	}

	[Fact]
	public void UnpaidUnlockKeepsTheSpinnersLocked(){
		Assert.Contains ("Toast: Purchase not completed", Run ("ResultPage updateFidgetClick"));
		Assert.Contains ("updateFidgetBtn shown", Run ("ResultPage Open"));
	}

	[Fact]
	public void UnlockButtonHidesOncePaidUnlocksTheLastSpinner(){
		// Leaves s49, the last of the fifty keys a paid BUY with index 4 sets, unset.
		for (int i = 0; i < 49; i++) {
			PlayerPrefs.SetString ("s" + i, "true");
		}
		Assert.Contains ("updateFidgetBtn shown", Run ("ResultPage Open"));
		Billing.paid = true;
		Run ("ResultPage updateFidgetClick");
		// Billing.paid is static and Load leaves it alone, so it is put back for other tests.
		Billing.paid = false;
		Assert.Contains ("updateFidgetBtn hidden", Run ("ResultPage Open"));
	}

	[Fact]
	public void CloudSaveAnswersOrToasts(){
		Assert.Equal ("Cloud saved key=level data=7\n", Run ("PlayfabFBManager _UpdateUserData level 7"));
		// The double space splits into an empty word, so the key is empty and ExecuteCloudScript
		// takes its error path.
		Assert.Equal ("Toast: Error Saving \n", Run ("PlayfabFBManager _UpdateUserData  7"));
	}
}
