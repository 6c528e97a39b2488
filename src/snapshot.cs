using UnityEngine;
/// <summary>
/// Captures the screen once when this object starts.
/// </summary>
public class snapshot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The second argument is a size factor, so the image is saved at five times the screen
		// resolution.
		Application.CaptureScreenshot("Screenshot.png",5);
		Debug.LogWarning ("capture");
	}
	
}
