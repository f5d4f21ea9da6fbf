// Stand-in for the device's local notifications (UnityEngine.iOS.NotificationServices): it keeps the scheduled
// ones and prints each that is scheduled or cancelled. Nothing is ever delivered.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.iOS {
	public sealed class LocalNotification {
		public DateTime fireDate;
		public string alertAction;
		public string alertBody;
		public IDictionary userInfo;
	}
	
	public static class NotificationServices {
		private static readonly List<LocalNotification> scheduled = new List<LocalNotification>();
		
		public static LocalNotification[] scheduledLocalNotifications { get { return scheduled.ToArray(); } }
		
		public static void ScheduleLocalNotification(LocalNotification notification) {
			scheduled.Add(notification);
			Console.WriteLine("Notification " + notification.userInfo["id"] + " scheduled in " + (long)Math.Round((notification.fireDate - DateTime.Now).TotalSeconds) + " s: " + notification.alertBody);
		}
		
		public static void CancelLocalNotification(LocalNotification notification) {
			scheduled.Remove(notification);
			Console.WriteLine("Notification " + notification.userInfo["id"] + " cancelled");
		}
	}
}
