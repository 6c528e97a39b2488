using UnityEngine;

public class billingobjecint : MonoBehaviour {
	
	void Awake(){
	// Sets the billingint flag on load, then switches straight to Home.
	PlayerPrefs.SetInt("billingint",1);
	Application.LoadLevel("Home");
	
	}

	// Update is called once per frame
	void Update(){
	
	}
}
