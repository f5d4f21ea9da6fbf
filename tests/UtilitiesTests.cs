/*
 * Checks the review prompt and the local notifications. Starting from a saved SpinCount of 60,
 * repeatedly opening the free-credits popup eventually brings up a review request. Later postpones
 * the request, while Review opens the store and ends it for good, even after a relaunch. Pausing
 * schedules the reminders, and resuming cancels only the two reward ones.
 */
using System.Linq;
using UnityEngine.iOS;
using Xunit;

public class UtilitiesTests {
	[Fact]
	public void TheReviewPromptOpensTheStoreOnceOrWaitsForLater() {
		string folder = Play.Saved("SpinCount", "60");
		Host host = Play.Launch(folder);
		UnityEngine.Random.InitState(5);
		Assert.True(prompted(host));
		Assert.Contains("[bt_blue] Later", host.View("ConfirmView"));
		host.Press("Later");
		Assert.Null(host.View("ConfirmView"));
		
		Assert.True(prompted(host));
		Assert.Contains("OpenURL: market://details?id=com.fenvonix.triplex2\n", Play.Output(() => host.Press("Review")));
		Assert.Null(host.View("ConfirmView"));
		Assert.False(prompted(host));
		Assert.False(prompted(Play.Launch(folder)));
	}
	
	// opens and closes the free credits until the game asks for a review
	private static bool prompted(Host host) {
		// Gives up after 300 open-and-close rounds, which is how a dismissed prompt is shown never
		// to return.
		for (int i = 0; i < 300; i++) {
			host.Press("bt_free");
			host.Press("bt_close");
			if (host.View("ConfirmView") != null) return true;
		}
		return false;
	}
	
	[Fact]
	public void PauseSchedulesTheRemindersAndResumeCancelsTheRewardOnes() {
		Host host = Play.Launch();
		string scheduled = Play.Output(() => host.Command("pause"));
		// Reminders 1 and 2 match the ten-minute hourly timer and the one-hour daily timer of a
		// fresh save. The other reminders use fixed delays, such as 259200 s (three days) and
		// 7776000 s (ninety days).
		Assert.Matches(@"Notification 1 scheduled in (59\d|600) s", scheduled);
		Assert.Matches(@"Notification 2 scheduled in (359\d|3600) s", scheduled);
		Assert.Contains("Notification 3 scheduled in 259200 s", scheduled);
		Assert.Contains("Notification 8 scheduled in 7776000 s", scheduled);
		int[] ids = NotificationServices.scheduledLocalNotifications.Select(notification => (int)notification.userInfo["id"]).ToArray();
		// Fifteen reminders are scheduled: ids 1 to 8 and 101 to 107.
		Assert.Equal(new[] {1, 2, 3, 4, 5, 6, 7, 8, 101, 102, 103, 104, 105, 106, 107}, ids.OrderBy(id => id));
		
		string cancelled = Play.Output(() => host.Command("resume"));
		// Resume cancels exactly reminders 1 and 2, leaving every other scheduled reminder in
		// place.
		Assert.Equal("Notification 1 cancelled\nNotification 2 cancelled\n", cancelled);
		Assert.DoesNotContain(NotificationServices.scheduledLocalNotifications, notification => (int)notification.userInfo["id"] < 3);
	}
}
