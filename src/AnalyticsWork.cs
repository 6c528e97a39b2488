/*
 * Starts tracking when the object wakes, then in Start reports the loaded level's name, the saved
 * score, the elapsed time and the level index.
 */
using UnityEngine;

public class AnalyticsWork : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		// Awake runs before Start, so tracking begins before the sends below.
		AndroidGoogleAnalytics.instance.StartTracking ();
	}
	void Start()
	{
		AndroidGoogleAnalytics.instance.SendView(Application.loadedLevelName);

		AndroidGoogleAnalytics.instance.SendEvent( "Category", "Action", Application.loadedLevelName );

		// GetInt returns 0 when no "Score" was saved.
		AndroidGoogleAnalytics.instance.SendEvent( "Category", "Action", "Score", PlayerPrefs.GetInt("Score"),
			"Level Score", "Total" );

		// The cast drops the fraction of seconds, so 2.7 becomes 2.
		AndroidGoogleAnalytics.instance.SendTiming( "App Started", (long) Time.time );

		// Appending string.Empty turns the level index into text, so 3 becomes "3".
		AndroidGoogleAnalytics.instance.SetKey( Application.loadedLevelName, Application.loadedLevel + string.Empty );

		AndroidGoogleAnalytics.instance.EnableAdvertisingIdCollection (true);
	
	}
}
