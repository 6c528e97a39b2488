using UnityEngine;

public class Music : MonoBehaviour {

	/// <summary>
	/// Mutes this object's AudioSource when the saved "Music" setting is 1 (off), and unmutes it when 0 (on).
	/// </summary>
	public void GetValueOfMusic (bool checkSaved) {
		GetComponent<AudioSource> ().mute = PlayerPrefs.GetInt ("Music", 0) == 1;
	}
}
