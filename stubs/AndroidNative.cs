// Stand-in for the Android plugin: the device's notification manager, the analytics service and
// the rate-us dialog. Nothing reaches a device or a service; each call is kept or written to the
// log (the console).
using System;
using System.Collections.Generic;

namespace SA.Android.Log
{
}

namespace SA.Android.Notifications
{
	public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
	{
		int lastId;
		// Pending notifications by id.
		public Dictionary<int, string> pending = new Dictionary<int, string> ();

		public int ScheduleLocalNotification (string title, string message, int seconds)
		{
			lastId++;
			pending [lastId] = title + ": " + message + " in " + seconds + " s";
			Console.WriteLine ("ScheduleLocalNotification " + lastId + " " + pending [lastId]);
			return lastId;
		}

		public void CancelLocalNotification (int id, bool clearFromTray)
		{
			pending.Remove (id);
			Console.WriteLine ("CancelLocalNotification " + id);
		}
	}
}

public class SA_Singleton<T> where T : new()
{
	static T instanceOfT;

	public static T instance {
		get {
			if (instanceOfT == null)
				instanceOfT = new T ();
			return instanceOfT;
		}
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking ()
	{
		Console.WriteLine ("Analytics StartTracking");
	}

	public void SendView (string screen)
	{
		Console.WriteLine ("Analytics SendView " + screen);
	}

	public void SendEvent (string category, string action, string label)
	{
		Console.WriteLine ("Analytics SendEvent " + category + " " + action + " " + label);
	}

	public void SendEvent (string category, string action, string label, long value, string key, string val)
	{
		Console.WriteLine ("Analytics SendEvent " + category + " " + action + " " + label + " " + value + " " + key + " " + val);
	}

	public void SendTiming (string category, long time)
	{
		Console.WriteLine ("Analytics SendTiming " + category + " " + time);
	}

	public void SetKey (string key, string value)
	{
		Console.WriteLine ("Analytics SetKey " + key + " " + value);
	}

	public void EnableAdvertisingIdCollection (bool mode)
	{
		Console.WriteLine ("Analytics EnableAdvertisingIdCollection " + mode);
	}
}

public enum AndroidDialogResult
{
	RATED,
	REMIND,
	DECLINED
}

public class AndroidRateUsPopUp
{
	// The dialog on screen, until it is answered.
	public static AndroidRateUsPopUp open;
	public event Action<AndroidDialogResult> OnComplete = delegate {};

	/// <summary>
	/// This stub only logs the request and keeps the dialog in open; unlike the plugin, which shows
	/// a native dialog, an answer arrives only when Answer is called.
	/// </summary>
	public static AndroidRateUsPopUp Create (string title, string message, string url)
	{
		Console.WriteLine ("RateUs " + title + ": " + message);
		open = new AndroidRateUsPopUp ();
		return open;
	}

	public void Answer (AndroidDialogResult result)
	{
		open = null;
		OnComplete (result);
	}
}
