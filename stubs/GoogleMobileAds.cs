// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), not the ad service: an interstitial loads at
// once and prints when it is shown.
using System;

namespace GoogleMobileAds.Api {
	public sealed class AdRequest {
		public sealed class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}
	
	public sealed class InterstitialAd {
		private readonly string adUnitId;
		private bool loaded;
		
		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}
		
		public void LoadAd(AdRequest request) {
			loaded = true;
		}
		
		public bool IsLoaded() {
			return loaded;
		}
		
		public void Show() {
			if (loaded) {
				Console.WriteLine("Google Mobile Ads: interstitial " + adUnitId + " shown");
				loaded = false;
			}
		}
		
		public void Destroy() {
			loaded = false;
		}
	}
}
