using UnityEngine;

public class Ratefunction : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
		RatePopUpShow ();
	
	}

	private void RatePopUpShow ()
	{
		// Only a missing or zero Rate key shows the popup. It is set to 1 before showing, so the
		// popup appears once even if the player never answers.
		if (PlayerPrefs.GetInt ("Rate", 0) == 0) {
			PlayerPrefs.SetInt ("Rate", 1);
			AndroidRateUsPopUp ratePopUp = AndroidRateUsPopUp.Create (
			"Rate Me",
			"If you like our game so please give us best review",
			"market://details?id=com.obtetor.com.AmazingMasterChef"
			);
			ratePopUp.OnComplete += OnRatePopUpClose;
		}
	}
	//call back for close events
	private void OnRatePopUpClose (AndroidDialogResult result)
	{
		// The answer is stored as 1 for rated, 2 for remind and 3 for declined.
		switch (result) {
		//User pressed rate
		case AndroidDialogResult.RATED:
			PlayerPrefs.SetInt ("Rate", 1);
			break;

		//User pressed remind 
		case AndroidDialogResult.REMIND:
			PlayerPrefs.SetInt ("Rate", 2);
			break;

		//User pressed decline
		case AndroidDialogResult.DECLINED:
			PlayerPrefs.SetInt ("Rate", 3);
			break;
		}
	}
}
