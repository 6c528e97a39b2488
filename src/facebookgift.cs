using UnityEngine;

public class facebookgift : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Resets the gift hint flag to 0 every time this object starts.
		PlayerPrefs.SetInt ("Hintgift", 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
