/*
 * Shows a product panel that slides up when enabled and can fill its Item image from the
 * GamePlayForSearching component. Two seconds after enabling, it slides down, and 1.5 seconds
 * after that it deactivates itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShowProduct : MonoBehaviour {

	float timePass = 0.0f;
	bool On = false;
	public bool CheckImage;
	
	public Transform GamePlay;

	void OnEnable(){
		timePass = 0.0f;
		On = false;
		GetComponent<Animator> ().SetTrigger ("Up");
	}

	public void GetItemsImage (Transform buttonClick) { 

			if (CheckImage) {

			print("Item Search Clicked");
			// A pending showProduct sprite takes priority over foundSprite and is cleared after
			// use, so the next call falls back to foundSprite unless showProduct is set again.
			if(GamePlay.GetComponent<GamePlayForSearching>().showProduct == null)
			{

				transform.FindChild ("Item").GetComponent<Image> ().sprite = GamePlay.GetComponent<GamePlayForSearching> ().foundSprite;
			}

			else
			{
				transform.FindChild ("Item").GetComponent<Image> ().sprite = GamePlay.GetComponent<GamePlayForSearching> ().showProduct;
				GamePlay.GetComponent <GamePlayForSearching>().showProduct = null;
			}
		}

	}

	IEnumerator Wait () {
		yield return new WaitForSeconds (1.5f);
		gameObject.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

		timePass += Time.deltaTime;
		if (!On) {
			if (timePass >= 2.0f) {
				On = true;
				GetComponent<Animator> ().SetTrigger ("Down");
				StartCoroutine (Wait ());
			}
		}
	}
}
