// Stand-in for the device's local notification plug-in (a device): it prints the notification
// that it would schedule.
using UnityEngine;

public static class LocalNotification
{
	public enum NotificationExecuteMode
	{
		ExactAndAllowWhileIdle = 2
	}

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		System.Console.WriteLine("LocalNotification " + id + " in " + delay + " s: " + title);
	}
}
