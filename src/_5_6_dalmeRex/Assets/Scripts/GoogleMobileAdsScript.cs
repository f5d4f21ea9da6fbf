/*
 * Loads an interstitial on Start; ShowInterstitial shows it only if it is loaded, then destroys it
 * and requests a new one, so an ad that is not loaded yet is simply skipped.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsScript : MonoBehaviour {
	private const string INTERSTITIAL_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	
	private InterstitialAd interstitial;
	
	private void Start() {
		RequestInterstitial();
	}
	
	private void RequestInterstitial() {
		if(interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(INTERSTITIAL_ID);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
	
	public void ShowInterstitial() {
		if(interstitial.IsLoaded()) {
			interstitial.Show();
			RequestInterstitial();
		}
	}
}
