/*
 * Drives the free-credits popup through Play's host the way a player would. Opening it shows the
 * current credits, the hourly and daily timers and a rewarded-ad button. Pressing a ready reward
 * adds credits and restarts its timer, and only a finished video pays. A save seeded with past
 * times makes both timed rewards ready at launch. In-app purchase results decide whether opening a
 * popup still shows an interstitial.
 */
using System;
using System.Linq;
using UnityEngine.Advertisements;
using Xunit;

public class FreeCreditsTests {
	/// <summary>
	/// A time one minute before the class loads, so saving it as the hourly or daily time makes
	/// that reward ready at launch.
	/// </summary>
	private static string past = DateTime.UtcNow.AddMinutes(-1).ToString();
	
	[Fact]
	public void ThePopupShowsCreditsTimersAndAnInterstitial() {
		Host host = Play.Launch();
		string shown = Play.Output(() => host.Press("bt_free"));
		Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", shown);
		string popup = host.View("FreeView");
		Assert.Contains("  600  CURRENT CREDITS\n", popup);
		// A fresh save starts the hourly timer at ten minutes. The 09:5x branch allows for seconds
		// passing between launch and reading the screen.
		Assert.Matches(@"\[HourlyObject bt_blue\] 00:(09:5\d|10:00) \(off\)", popup);
		Assert.Matches(@"\[DailyObject bt_blue\] (00:59:5\d|01:00:00) \(off\)", popup);
		Assert.Contains("[RewardAds bt_green] WATCH AD & GET 50\n", popup);
		host.Press("bt_close");
		Assert.Null(host.View("FreeView"));
	}
	
	[Fact]
	public void HourlyAndDailyRewardsAreGivenWhenReady() {
		Host host = Play.Launch();
		host.Press("bt_free");
		// Tap returns the button's refusal text while it is off, whereas Press would fail on any
		// text.
		Assert.Equal("HourlyObject is off\n", host.Tap("HourlyObject"));
		Assert.Equal(600, host.Number("CREDITS"));
		
		host = Play.Launch(Play.Saved("hourly", past, "daily", past));
		host.Press("bt_free");
		host.Press("HourlyObject");
		// The hourly reward adds 100 (600 → 700) and restarts the timer at four hours.
		Assert.Equal(700, host.Number("CREDITS"));
		Assert.Matches(@"\[HourlyObject bt_blue\] (03:59:5\d|04:00:00) \(off\)", host.View("FreeView"));
		host.Press("DailyObject");
		// The daily reward adds 300 (700 → 1000) and restarts the timer at twenty-four hours.
		Assert.Equal(1000, host.Number("CREDITS"));
		Assert.Matches(@"\[DailyObject bt_blue\] 23:59:5\d \(off\)", host.View("FreeView"));
	}
	
	[Fact]
	public void AFinishedVideoGivesFiftyOnceAndOthersNothing() {
		Host host = Play.Launch();
		host.Press("bt_free");
		foreach (ShowResult result in new[] {ShowResult.Skipped, ShowResult.Failed}) {
			// Sets the result the next rewarded video reports. Skipped and Failed must both leave
			// the credits at 600.
			Advertisement.nextResult = result;
			host.Press("RewardAds");
			Assert.Equal(600, host.Number("CREDITS"));
		}
		Advertisement.nextResult = ShowResult.Finished;
		Assert.Contains("Unity Ads: rewardedVideo shown", Play.Output(() => host.Press("RewardAds")));
		Assert.Equal(650, host.Number("CREDITS"));
		// A finished video puts the button into a cooldown of about five minutes.
		Assert.Matches(@"\[RewardAds bt_green\] Next ad in 04:5\d \(off\)", host.View("FreeView"));
		Assert.Equal("RewardAds is off\n", host.Tap("RewardAds"));
	}
	
	[Fact]
	public void FreeCreditsBlinkWhileARewardIsReady() {
		Host host = Play.Launch();
		Assert.True(blinks(host));
		host.Press("bt_free");
		host.Press("RewardAds");
		Assert.False(blinks(host));
	}
	
	private static bool blinks(Host host) {
		// Samples the screen ten times at 0.1 s steps, about one second in all. Any stops at the
		// first frame showing the blinking sprite.
		return Enumerable.Range(0, 10).Any(step => {
			host.Run(0.1f);
			return host.Screen().Contains("[bt_free] showing bt_free_fire");
		});
	}
	
	[Fact]
	public void OnlyABoughtOrRestoredNoAdStopsTheInterstitials() {
		Host host = Play.Launch();
		// Neither failure result nor restoring a different product may turn the interstitials off.
		foreach (string failure in new[] {"faileIAP", "cancelIAP"}) {
			host.game.ResultBuyItem(failure);
		}
		host.game.ResultRestoreItem("com.midalio.triplex2.iap.other");
		Assert.Contains("interstitial", Play.Output(() => host.Press("bt_free")));
		host.Press("bt_close");
		
		host.game.ResultBuyItem("com.midalio.triplex2.iap.noad");
		Assert.DoesNotContain("interstitial", Play.Output(() => host.Press("bt_free")));
		host.Press("bt_close");
		
		host = Play.Launch();
		// On a fresh launch, restoring the no-ad product also stops the interstitial, checked here
		// through the settings popup.
		host.game.ResultRestoreItem("com.midalio.triplex2.iap.noad");
		Assert.DoesNotContain("interstitial", Play.Output(() => host.Press("bt_setting")));
	}
}
