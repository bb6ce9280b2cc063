/*
 * Holds the game's name and its store and promo links, and passes leaderboard, analytics, ad,
 * share and purchase requests on to PlayFab, Firebase, the ad network, the browser and billing.
 * Awake sets mee and copies the three instance sprites into static fields, so code reading the
 * statics sees them only once an Awake has run. PushLeaderStats logs the pushed value only from
 * PlayFab's success callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using Firebase.Analytics;

public class GirlGameConfigs : MonoBehaviour {
	public static GirlGameConfigs mee;
	public string gameName;
	public Sprite icon2;
	public Sprite icon3;
	public Sprite icon4;

	public static Sprite moreIcon2;
	public static Sprite moreIcon3;
	public static Sprite moreIcon4;
	public static string rateMessage = "Enjoying the game? Please rate it!";
	public static string storeLink = "https://example.com/store/game";
	public static string moreiconlink = "https://example.com/store/more";
	public static string moreiconlink2 = "https://example.com/store/game2";
	public static string moreiconlink3 = "https://example.com/store/game3";
	public static string moreiconlink4 = "https://example.com/store/game4";

	void Awake(){
		mee = this;
		moreIcon2 = icon2;
		moreIcon3 = icon3;
		moreIcon4 = icon4;
	}

	public void PushLeaderStats(string statName, int value, bool flag){
		UpdatePlayerStatisticsRequest request = new UpdatePlayerStatisticsRequest();
		request.Statistics = new List<StatisticUpdate> { new StatisticUpdate { StatisticName = statName, Value = value } };
		PlayFabClientAPI.UpdatePlayerStatistics (request, result => {
			Debug.Log ("Leaderboard " + statName + "=" + value);
		}, null);
	}

	public void AnalyticsLevelUp(int level, int fidget, int mass){
		FirebaseAnalytics.LogEvent ("level_up", new Parameter ("level", level), new Parameter ("fidget", fidget), new Parameter ("mass", mass));
	}

	public void showRotationAds(int level, AdsPageType page, bool flag){
		AdNetwork.ShowInterstitial (page.ToString ());
	}

	public void shareFB(string message){
		// EscapeDataString percent-encodes characters such as : / & and spaces, so the store link
		// and the message each stay one query value.
		Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString (storeLink) + "&quote=" + Uri.EscapeDataString (message));
	}

	public void BUY(int index, bool flag){
		if (!Billing.Purchase (index)) {
			jarToast ("Purchase not completed");
			return;
		}
		// A completed purchase with index 4 sets all fifty keys s0 through s49 to "true"; other
		// indexes store nothing here.
		if (index == 4) {
			for (int i = 0; i < 50; i++) {
				PlayerPrefs.SetString ("s" + i, "true");
			}
		}
	}

	public static void jarToast(string message){
		Debug.Log ("Toast: " + message);
	}
}
