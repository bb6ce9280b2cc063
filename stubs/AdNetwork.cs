// Stands in for the ad network: it prints each interstitial's placement.
using UnityEngine;

public static class AdNetwork {
	public static void ShowInterstitial(string placement){
		Debug.Log("Ad: interstitial " + placement);
	}
}
