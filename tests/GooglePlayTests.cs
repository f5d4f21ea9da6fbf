/*
 * Checks that the settings popup offers achievements, the leaderboard and a store review, and that
 * spin results reach the leaderboard and achievements. A save with a large credit balance and
 * isReview set to True lets up to 300 spins run without running out of credits.
 */
using Xunit;

public class GooglePlayTests {
	[Fact]
	public void TheSettingsPopupOpensTheStoreForAReview() {
		Host host = Play.Launch();
		host.Press("bt_setting");
		string popup = host.View("InfoView");
		Assert.Contains("[bt_blue] Achievements\n", popup);
		Assert.Contains("[bt_blue] Leaderboard\n", popup);
		// Pressing Write Review is expected to print an OpenURL line with the store's market URL.
		Assert.Contains("OpenURL: market://details?id=com.fenvonix.triplex2\n", Play.Output(() => host.Press("Write Review")));
		host.Press("bt_close");
		Assert.Null(host.View("InfoView"));
	}
	
	[Fact]
	public void WinsReachTheLeaderboardAndAchievements() {
		Host host = Play.Launch(Play.Saved("Credit", "100000", "isReview", "True"));
		host.Press("bt_setting");
		Assert.Contains("achievements: none unlocked", Play.Output(() => host.Press("Achievements")));
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: no score yet", Play.Output(() => host.Press("Leaderboard")));
		host.Press("bt_close");
		
		// The seed is fixed so that, within 300 spins, both a twins win and a reel-cover flash
		// occur. The loop ends as soon as both have been seen.
		UnityEngine.Random.InitState(58);
		int wins = 0;
		bool twins = false, flash = false;
		for (int spin = 0; spin < 300 && !(twins && flash); spin++) {
			host.Spin();
			// Adds up every spin's winnings. This sum is the score the leaderboard must report for
			// the local player.
			wins += host.Number("WINNINGS");
			if (host.View("GameView").Contains("txt_twins")) {
				twins = true;
				// A twins win pays both machines' pay lines at the default bet of 3, then doubles
				// the total.
				Assert.Equal(2 * (SpinTests.pay(host.PayLine(0), 3) + SpinTests.pay(host.PayLine(1), 3)), host.Number("WINNINGS"));
			}
			flash |= host.View("GameView").Contains("reel_cover_on");
		}
		Assert.True(twins && flash);
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: local player " + wins + "\n", Play.Output(() => host.Press("bt_leader")));
		host.Press("bt_setting");
		string achievements = Play.Output(() => host.Press("Achievements"));
		// At least one of the numbered achievements and the X achievement must be unlocked.
		Assert.Matches(@"achievements: YOUR_ACHIEVEMENT_ID_[1-5]", achievements);
		Assert.Contains("YOUR_ACHIEVEMENT_X_ID", achievements);
	}
}
