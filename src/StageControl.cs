/*
 * Drives the stage select screen. Start reads the saved unlock count, gives the first four stage
 * buttons unlocked or locked sprites, and records the result in StageLockUnlock for the Stage1 to
 * Stage4 handlers. A separate stackpayoff counter gates stages two to four behind an unlock
 * window, and Onclickpaybutton advances that counter and loads the next stage.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageControl : MonoBehaviour
{
	public Transform[] stageS;
	public Sprite[] sprites;
	public Sprite[] spritesLock;
	public bool[] StageLockUnlock;

	public Transform UnlockWindow;
	public Transform blackWindow;

	public BackButton backButton;

	public bool UnlockStagesAtTo = false;
	public int SetUnLockTo = 1;


	void Awake ()
	{
	}

	// Use this for initialization
	void Start ()
	{
		// When UnlockStagesAtTo is ticked, SetUnLockTo overwrites the saved unlock count before
		// StageLoad reads it; for example, 3 unlocks the first three stages.
		if (UnlockStagesAtTo) {
			PlayerPrefs.SetInt ("StageUnlockTo", SetUnLockTo);
		}
		StageLoad ();

	}
	
	// Update is called once per frame

	void Update ()
	{
		// This is polled every frame, and the flag is reset to 0 after the window opens, so the
		// window is raised once per setting.
		if(PlayerPrefs.GetInt("UnlockScreen")==1){
			blackWindow.gameObject.SetActive(true);
			UnlockWindow.gameObject.SetActive(true);
			UnlockWindow.gameObject.GetComponent<Animator>().SetTrigger("Up");
			backButton.gameScene =BackButton.GameScene.FacebookHelp;

			PlayerPrefs.SetInt("UnlockScreen",0);
		}

	}

	public void Loadscenetwo(){

		Application.LoadLevel("Stage2");

		int stackpayoff = PlayerPrefs.GetInt("stackpayoff");
		if(stackpayoff==0){
			Debug.LogWarning(" "+stackpayoff);
			PlayerPrefs.SetInt("stackpayoff",1);
		}
	}

	public void Onclickpaybutton(){
		
		// Each press moves stackpayoff one step: 0 to 1 loads build index 2, 1 to 2 loads Stage3,
		// and 2 to 3 loads Stage4. At 3 or above nothing happens.
		int stackpayoff = PlayerPrefs.GetInt("stackpayoff");
		if(stackpayoff==0){
					
					
					Debug.LogWarning(" "+stackpayoff);
					PlayerPrefs.SetInt("stackpayoff",1);
					
					blackWindow.gameObject.SetActive(false);
					UnlockWindow.gameObject.SetActive(false);
					Application.LoadLevel(2);
			
		}
		else if ( stackpayoff==1){
			PlayerPrefs.SetInt("stackpayoff",2);
			Debug.LogWarning(" "+PlayerPrefs.GetInt("stackpayoff"));
			blackWindow.gameObject.SetActive(false);
			UnlockWindow.gameObject.SetActive(false);
			Application.LoadLevel("Stage3");
		}
		else 
		if(stackpayoff==2){
			PlayerPrefs.SetInt("stackpayoff",3);
			Debug.LogWarning(" "+PlayerPrefs.GetInt("stackpayoff"));
			
			blackWindow.gameObject.SetActive(false);
			UnlockWindow.gameObject.SetActive(false);
			Application.LoadLevel("Stage4");
		}
	}

	public void Onclickcrossdeactive(){
		UnlockWindow.gameObject.SetActive(false);
	}

	public void StageLoad ()
	{
		// The array is rebuilt on each call, but the loop below fills only the first four entries,
		// so stageS, sprites and spritesLock need at least four elements.
		StageLockUnlock = new bool[stageS.Length];

		if (!PlayerPrefs.HasKey ("StageUnlockTo"))
			PlayerPrefs.SetInt ("StageUnlockTo", 1);

		int stageUnlockTo = PlayerPrefs.GetInt ("StageUnlockTo", 1);

		PlayerPrefs.SetInt ("StageUnlockTo", stageUnlockTo);

		for (int i = 0; i < 4; i++) {

			// Stage index i is unlocked when the count exceeds it; with StageUnlockTo 2, indices 0
			// and 1 are unlocked and 2 and 3 are locked.
			if (stageUnlockTo > i) {
				//Level Unlock

				stageS [i].GetComponent<Image> ().sprite = sprites [i];
				StageLockUnlock [i] = true;
				// This ends up holding the highest unlocked index, which is 1 in that example.
				PlayerPrefs.SetInt ("StageLockUnlocks", i);
			} else {
				//Level Locked
				Debug.LogWarning("Stages Locked");
				stageS [i].GetComponent<Image> ().sprite = spritesLock [i];
				StageLockUnlock [i] = false;

			}
		}
	}

	public void Stage1 ()
	{
		int stageUnlockTo = PlayerPrefs.GetInt("StageUnlockTo");
		Debug.LogWarning("StageUnlockTo"+stageUnlockTo);
		// This depends on StageLockUnlock having been filled by StageLoad during Start.
		if (StageLockUnlock [0]) {

			Application.LoadLevel ("Stage1");
			

		}
	}

	public void Stage2 ()
	{
		if (StageLockUnlock [1]) {
			
			int stageUnlockTo = PlayerPrefs.GetInt("StageUnlockTo");
			if(stageUnlockTo>=2){
				int stackpayoff = PlayerPrefs.GetInt("stackpayoff");
				// Stage2 opens the unlock window while stackpayoff is 0 and loads directly
				// otherwise. Stage3 and Stage4 do the same at counts 1 and 2, so each gate shows
				// only at the count the pay button advances from.
				if(stackpayoff==0){
					blackWindow.gameObject.SetActive(true);
					UnlockWindow.gameObject.SetActive(true);
					UnlockWindow.gameObject.GetComponent<Animator>().SetTrigger("Up");
					backButton.gameScene =BackButton.GameScene.FacebookHelp;
					Debug.LogWarning("stackpayoff"+stackpayoff);
				}
				else{
					Application.LoadLevel ("Stage2");
				}
				
			}
		}
	}
	
	public void Stage3 ()
	{
		if (StageLockUnlock [2]) {
			
			int stageUnlockTo = PlayerPrefs.GetInt("StageUnlockTo");
			if(stageUnlockTo>=3){
				int stackpayoff = PlayerPrefs.GetInt("stackpayoff");
				if(stackpayoff==1){
					blackWindow.gameObject.SetActive(true);
					UnlockWindow.gameObject.SetActive(true);
					UnlockWindow.gameObject.GetComponent<Animator>().SetTrigger("Up");
					backButton.gameScene =BackButton.GameScene.FacebookHelp;
					Debug.LogWarning("stackpayoff"+stackpayoff);
				}
				else{
					Application.LoadLevel ("Stage3");
				}
				
			}
		}
	}
	
	public void Stage4 ()
	{
		
		if (StageLockUnlock [3]) {


			int stageUnlockTo = PlayerPrefs.GetInt("StageUnlockTo");
			if(stageUnlockTo>=4){

				int stackpayoff = PlayerPrefs.GetInt("stackpayoff");
				if(stackpayoff==2){
					blackWindow.gameObject.SetActive(true);
					UnlockWindow.gameObject.SetActive(true);
					UnlockWindow.gameObject.GetComponent<Animator>().SetTrigger("Up");
					backButton.gameScene =BackButton.GameScene.FacebookHelp;
					Debug.LogWarning("stackpayoff"+stackpayoff);
				
				}

else{
		Application.LoadLevel ("Stage4");			

	}
				
			}
		}

	}
}
