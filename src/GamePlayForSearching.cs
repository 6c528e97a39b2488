/*
 * Runs one hidden-object level in Unity. It fills six bottom slots from an item pool, matches each
 * tapped item by name, and tracks moves, coins, a timer bar driven by taps, and the win or fail
 * windows. Start copies the inspector array into itemsSave, fills the first batch and switches to
 * Playing. ItemButtonClicked removes found items and refills the batch after six finds until
 * foundedItem reaches minimumToCross. Update runs the clock, the stage-specific light and hint
 * effects, and ends the level once the timer bar is empty. Progress, coins, lives and the audio
 * toggles are kept in PlayerPrefs, and short coroutines reload either the current scene or the
 * stage scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class GamePlayForSearching : MonoBehaviour
{
	public Text coinTextCmplteWndw;
	public Text levelcompletetext;
	public Text moveleft;
	/// <summary>
	/// Remaining-move counter shown as "Move N"; every tap handled by ItemButtonClicked lowers it
	/// by one, whether the tap is right or wrong.
	/// </summary>
	public int moveleftamount;
	//This is for the Score only 
	public int score;

	/// <summary>
	/// Shown together with the complete window, both when minimumToCross is reached and when the
	/// timer bar empties with CompletedLevel set.
	/// </summary>
	public Transform googleads;
	//Touch Lights
	public List<Transform> touchlight;
	public Transform touchlightgroup;
	public List<Transform> touchtransform;

	/// <summary>
	/// timertouchSeconds counts up in Update during play and is set back to 0 by
	/// touchlightfunction1, but only once it has reached two seconds.
	/// </summary>
	public float timertouchoffSeconds;
	public float timertouchSeconds;

	public enum GamePlayState
	{

		Started,
		Playing,
		Paused,
		Completed,
		Exit
	};

	/// <summary>
	/// Only Playing lets taps count and lets Update's clock and effects run; Completed and Exit are
	/// set when the level ends, and Paused comes from ChangeGamePlayModeToPause.
	/// </summary>
	public GamePlayState playState;

	//int count for the minimum item have to touch to complete the screen
	public int minimumToCross=6;
	/// <summary>
	/// itemsSave is the remaining pool, copied from totalItemFromToSearch in Start and shrunk as
	/// items are found; searchList is the current batch, taken from the front of that pool by
	/// SearchListUpdate.
	/// </summary>
	public List<Transform> searchList, itemsSave;
	/// <summary>
	/// Six on-screen slots; each is renamed after its batch item so a tap can be matched to its
	/// slot by name.
	/// </summary>
	public Transform[] bottomSearchBox = new Transform[6];
	public Transform[] totalitem=new Transform[15];
	public Transform[] totalItemFromToSearch = new Transform [15];
	/// <summary>
	/// CountItemFound counts finds in the current batch and goes back to 0 when the batch is
	/// refilled; foundedItem counts all finds in the level and is compared with minimumToCross.
	/// </summary>
	public int CountItemFound, foundedItem;

	//Sound and Music
	public AudioClip foundClip;
	public AudioClip notfoundClip;
	//TimeManagement.
	public float TotalTime = 120.0f;
	/// <summary>
	/// Accumulates frame time during play while the timer bar still has fill.
	/// </summary>
	float timerSeconds = 0;
	public Image timer;
	//The object all inactive.
	public Transform blackImage, complete, fail,NoPlayWindow;
	/// <summary>
	/// Hint cover image: VideoPlay sets its fill to 1, and Update drains it and hides it once it is
	/// empty.
	/// </summary>
	public Image hintBlack;
	//The time that can not be exceeds
	public float HintTime=10.0f;
	//HintTime controlling
	public float hinttime;
	//The Completion of the Game
	public bool CompletedLevel;
	//This is the Image for showing the product which we found.
	[HideInInspector]
	public Sprite showProduct;
	//The Sprite for which it is completed
	public Sprite foundSprite;
	//Create Scores
	public int CoinSInThisLevel;
	//Create Text For Score
	public Text CoinText;
	/// <summary>
	/// Read from the saved Score in Start; the completion path in ItemButtonClicked declares a
	/// local of the same name and reads Score again for the final total.
	/// </summary>
	int alreadyHasCoins;

	//Level
	public int Stage = 1;
	public int Level = 1;
	public int Part = 1;
	public bool LevelCompletedForTest;


	/// <summary>
	/// True until the timer bar empties; Update clears it then, so the end-of-level block runs only
	/// once.
	/// </summary>
	public bool LoadOneTime=true;
	//for the music
	public Transform soundMain, musicMain;
	public Sprite soundOff, soundOn, musicOff, musicOn;
	/// <summary>
	/// After Start, each of these holds the opposite of the saved on state, so the next Sound or
	/// Music call writes the toggled value; see Sound.
	/// </summary>
	bool music, sound;

	//For wrong taps to avoid unwanted hints
	public int Wrong_Count_tap;
	/// <summary>
	/// Count_tap is raised on every tap, right or wrong; Wrong_Count_tap is only ever reset to 0 in
	/// this class, and tappedInSeconds is the window that triggers that reset.
	/// </summary>
	public float Count_tap;
	public float tappedInSeconds;

	//TEXT which has to be centered when less then 6 items in the screen
	public Text calmDown;


	//dark part on
	public float VideoTime=61.0f;
	public Transform lightonoff;//Image to be set from green to one continuous block
public float lightonoffsec=3.0f;
	/// <summary>
	/// Alpha of the stage 4 dark overlay: each lighton call lowers it, and Update raises it again
	/// once two seconds pass without a call, stopping near 0.99.
	/// </summary>
	public float alphafloat;
	public float alphaminusonclick = 0.01f;
	//Now for the score time
	public float scoretime;
	/// <summary>
	/// Minutes and seconds of scoretime in the form "mm:ss", rebuilt on each playing frame in
	/// Update.
	/// </summary>
	public string timerFormatted;
	public Text scrotetimetext;
/// <summary>
/// Local time written to the TimeOf24 key as comma-separated year, month, day, hour, minute and
/// second, when a level is failed and the key is absent.
/// </summary>
public DateTime rightNow;
	public GameObject lightonoff3;//---> this is for the stage three

	/// <summary>
	/// Resets the per-level score key, shows the starting move count and restores both audio
	/// toggles. It then builds the item pool and the first batch before play begins. The pool needs
	/// at least six items, or no search slot is filled.
	/// </summary>
	void Start ()
	{

		PlayerPrefs.SetInt ("energysharegift", 1);
		PlayerPrefs.SetInt("CurScore",0);
		moveleft.text = "Move " + moveleftamount;


		//The boolean value
		music = PlayerPrefs.GetInt ("Music", 0) == 0;
		sound = PlayerPrefs.GetInt ("Sound", 0) == 0;
		//function for the sound
		Sound ();
		Music ();
		alreadyHasCoins = PlayerPrefs.GetInt ("Score", 0);
		// List<T> copies the array's elements, so removing found items from itemsSave leaves the
		// inspector array unchanged.
		itemsSave = new List<Transform> (totalItemFromToSearch);
		SearchListUpdate ();

		playState = GamePlayState.Playing;
	}


	/// <summary>
	/// Reloads the scene that is currently open after 1.5 seconds; LoadAgain uses it to replay the
	/// level.
	/// </summary>
	IEnumerator LoadThis ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Returns to the scene named "Stage" plus Stage after one second; the three back buttons share
	/// it.
	/// </summary>
	IEnumerator LoadWait ()
	{
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("Stage"+Stage);
	}
	/// <summary>
	/// Hides the touched light object; the touch timer is cleared only if at least two seconds have
	/// built up, otherwise it keeps counting from its current value.
	/// </summary>
	public void touchlightfunction1(GameObject touchlist)
	{
		if( timertouchSeconds>=2f)
		{
			timertouchSeconds=0f;
		}
		touchlist.gameObject.SetActive (false);	
	}
	
	// thispart is for the hint button which shows the closer item level 2 stage in the level of 2 stage
	IEnumerator HintPressedBenefit ()
	{
		// Stage 2 hides the touch lights and restarts hinttime at 0, so Update shows the lights
		// again after two seconds. Stage 3 restarts hinttime at 0.3, which keeps the stage 3 light
		// object off for about 4.7 seconds, since Update turns it on only above 5.
		if (Stage == 2) {

			hinttime = 0.0f;
			touchlightgroup.gameObject.SetActive(false);
		}
		if (Stage == 3) {
			hinttime = 0.3f;
		}
		// After a short wait, play resumes and the first item of the current batch gets the
		// KeepShowing trigger, so searchList must not be empty or the index throws.
		yield return new WaitForSeconds (0.01f);

		playState = GamePlayState.Playing;
		searchList [0].gameObject.GetComponent<Animator> ().SetTrigger ("KeepShowing");
		
		playState = GamePlayState.Playing;
	}

	/// <summary>
	/// Hint reward entry: starts the stage-specific hint and covers the hint image fully; Update
	/// then drains the cover and hides it.
	/// </summary>
	public void VideoPlay ()
	{
		StartCoroutine (HintPressedBenefit ());
		hintBlack.gameObject.SetActive (true);	//or false according to the states
		hintBlack.fillAmount = 1;
	}
	/// <summary>
	/// Waits 1.5 seconds and loads the stage scene; the destination comes from Stage, not from
	/// LevelName.
	/// </summary>
	IEnumerator WaitToLoadLevel (String LevelName)
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel("Stage"+Stage);
	}

	/// <summary>
	/// Starts the unlock-and-return sequence; its scene changes come after a two-second wait.
	/// </summary>
	public void OnCrossClickedCompletion ()
	{
		StartCoroutine (CompletionNextLevelLoad ());
	}

	//Function for Sound
	public void Sound ()
	{
		// Writes the stored flag first, then shows the matching icon and flips the field. The call
		// from Start rewrites the loaded value and leaves the field inverted, so every later call
		// acts as a toggle. Example: saved 0 gives sound true; Start writes 0, shows soundOn and
		// sets the field false; the next press writes 1, shows soundOff and sets it true.
		PlayerPrefs.SetInt ("Sound", sound ? 0 : 1);
		if (!sound) {
			soundMain.GetComponent<Image> ().sprite = soundOff;
			sound = !sound;
		} else {
			soundMain.GetComponent<Image> ().sprite = soundOn;
			sound = !sound;
		}
	}
	//For the light on off
	public void lighton()
	{
		// On stage 4, each call restarts the two-second idle count and takes one alphaminusonclick
		// step off the overlay alpha; with the default 0.01, a tap lightens it by one percent. On
		// other stages the call does nothing.
		if (Stage == 4) {
			lightonoffsec = 0;
		
			// this part i am using to maintain the level of transparency
			alphafloat -= alphaminusonclick;
			Debug.LogWarning (alphafloat + " alphavalue");
			lightonoff.renderer.material.color = new Color (0, 0, 0, alphafloat);
		
		}
	}
	void lightontrue()
	{
		// Called from Update on stage 4; shows the overlay again once more than a second has
		// passed since the last lighton call.
		if (Stage == 4) {
			if (lightonoffsec > 1f) {
			
								lightonoff.gameObject.SetActive (true);
						}
		}
	}
	public void Music ()
	{
		
		// Uses the same write-then-flip toggle as Sound, but with the branches swapped: a true
		// field shows musicOn. Afterwards, the background sound object found through LifeCoinScore
		// on the main camera, if it is set, gets GetValueOfMusic(true).
		PlayerPrefs.SetInt ("Music", music ? 0 : 1);
		Debug.LogWarning ("Game Music:" + music);
		if (music) {
			musicMain.GetComponent<Image> ().sprite = musicOn;
			music = !music;
		} else {
			musicMain.GetComponent<Image> ().sprite = musicOff;
			music = !music;
		}
		if (Camera.main.transform.GetComponent<LifeCoinScore>().foundBckSound!=null)
		{
				Camera.main.transform.GetComponent<LifeCoinScore>().foundBckSound.GetComponent<Music>().GetValueOfMusic(true);			
		}
		
	}
	IEnumerator CompletionNextLevelLoad ()
	{ 
		// After two seconds, records progress for the finished level and returns to the stage
		// scene. For Level N, the branch reads "Stage<Stage>Level" (default 1). If that value is
		// below N+1, it sets Unlock to 1 and stores N+1. For example, finishing Level 7 with 5
		// saved stores 8, while a saved 9 is left as it is, so saved progress only moves up.
		yield return new WaitForSeconds (2);
		//Level 1
		if (Level == 1)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<2)
			{
				PlayerPrefs.SetInt("Unlock",1);
			
				PlayerPrefs.SetInt("Stage" + Stage + "Level",2);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 2
		if (Level == 2)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<3)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",3);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 3
		if (Level == 3)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<4)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",4);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 4
		if (Level == 4)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<5)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",5);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 5
		
		if (Level == 5)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<6)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",6);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 6
		if (Level == 6)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<7)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",7);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 7
		if (Level == 7)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<8)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",8);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 8
		if (Level == 8)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<9)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",9);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//level 9
		if (Level == 9)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<10)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",10);
				Application.LoadLevel("Stage"+Stage);
			}

		}

		//Level 10

		if (Level == 10)
		{
			// Stage 1 ends at level 10: StageUnlockTo, which reads as 0 when missing, is raised to
			// 2 if it is at most 2, and then the level count advances as for other levels.
			if(Stage==1)
			{
				int stageUnlockTo=PlayerPrefs.GetInt("StageUnlockTo");
				Debug.LogWarning("StageUnlockTo" + stageUnlockTo);
				if (stageUnlockTo <= 2) {
					
						PlayerPrefs.SetInt ("StageUnlockedOnce", 1);
						PlayerPrefs.SetInt ("StageUnlockTo", Stage + 1);
			Application.LoadLevel("Stage"+Stage);

				}

				int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
				Application.LoadLevel("Stage"+Stage);
				if(newLevel<11)
				{
					PlayerPrefs.SetInt("Unlock",1);
					
					PlayerPrefs.SetInt("Stage" + Stage + "Level",11);
					Application.LoadLevel("Stage"+Stage);
				}
			}
			else
			{
				int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
				Application.LoadLevel("Stage"+Stage);
				if(newLevel<11)
				{
					PlayerPrefs.SetInt("Unlock",1);
					
					PlayerPrefs.SetInt("Stage" + Stage + "Level",11);
					Application.LoadLevel("Stage"+Stage);
				}
		
			}
		

		}
		//Level 11
		if (Level == 11)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<12)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",12);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 12
		if (Level == 12)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<13)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",13);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 13
		if (Level == 13)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<14)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",14);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 14
		if (Level == 14)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<15)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",15);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 15
		if (Level == 15)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<16)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",16);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 16

		if (Level == 16)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<17)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",17);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 17
		if (Level == 17)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<18)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",18);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//level 18
		
		if (Level == 18)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<19)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",19);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 19
		if (Level == 19)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<20)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",20);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 20
		if (Level == 20)
		{

			// Stage 2 ends at level 20: while StageUnlockTo is at most 2, it is raised to 3 and
			// scene index 0 is loaded. This branch stores no new level count; other stages advance
			// normally at level 20.
			if(Stage==2)
			{
				int stageUnlockTo=PlayerPrefs.GetInt("StageUnlockTo");
				if (stageUnlockTo <= 2) {
					
					PlayerPrefs.SetInt ("StageUnlockedOnce", 1);
					PlayerPrefs.SetInt ("StageUnlockTo", Stage + 1);
					Application.LoadLevel(0);
					
				}
			}
			else
			{
				int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
				Application.LoadLevel("Stage"+Stage);
				if(newLevel<21)
				{
					PlayerPrefs.SetInt("Unlock",1);
					
					PlayerPrefs.SetInt("Stage" + Stage + "Level",21);
					Application.LoadLevel("Stage"+Stage);
				}
			
			}
			
			
		}
		//Level 21
		if (Level == 21)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<22)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",22);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//level 22
		if (Level == 22)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<23)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",23);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 23
		if (Level == 23)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<24)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",24);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//level 24
		if (Level == 24)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<25)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",25);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 25
		if (Level == 25)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<26)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",26);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 26
		if (Level == 26)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<27)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",27);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 27
		if (Level == 27)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<28)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",28);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 28
		if (Level == 28)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<29)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",29);
				Application.LoadLevel("Stage"+Stage);
			}

		}
		//Level 29
		if (Level == 29)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<30)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",30);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 30
		if (Level == 30)
		{

			// Stage 3 ends at level 30 with the same rule as stage 2, raising StageUnlockTo to 4
			// while it is at most 3.
			if(Stage==3)
			{
				int stageUnlockTo=PlayerPrefs.GetInt("StageUnlockTo");
				if (stageUnlockTo <= 3) {
					
					PlayerPrefs.SetInt ("StageUnlockedOnce", 1);
					PlayerPrefs.SetInt ("StageUnlockTo", Stage + 1);
					Application.LoadLevel(0);
					
				}
			}
			else
			{
				int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
				Application.LoadLevel("Stage"+Stage);
				if(newLevel<31)
				{
					PlayerPrefs.SetInt("Unlock",1);
					
					PlayerPrefs.SetInt("Stage" + Stage + "Level",31);
					Application.LoadLevel("Stage"+Stage);
				}
				
			}
			
			
		}
		//Level 31
		if (Level == 31)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<32)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",32);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 32
		if (Level == 32)
		{

			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<33)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",33);
				Application.LoadLevel("Stage"+Stage);
			}
			
		}
		//Level 33
		if (Level == 33)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<34)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",34);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//level 34
		if (Level == 34)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<35)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",35);
				Application.LoadLevel("Stage"+Stage);
			}
			
		}
		//Level 35
		if (Level == 35)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<36)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",36);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 36
		if (Level == 36)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<37)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",37);
				Application.LoadLevel("Stage"+Stage);
			}
			
		}
		//Level 37
		if (Level == 37)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<38)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",38);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//level 38
		if (Level == 38)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<39)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",39);
				Application.LoadLevel("Stage"+Stage);
			}
			
		}
		//Level 39
		if (Level == 39)
		{
			int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
			Application.LoadLevel("Stage"+Stage);
			if(newLevel<40)
			{
				PlayerPrefs.SetInt("Unlock",1);
				
				PlayerPrefs.SetInt("Stage" + Stage + "Level",40);
				Application.LoadLevel("Stage"+Stage);
			}
		}
		//Level 40
		if (Level == 40)
		{
			// Stage 4 ends at level 40, raising StageUnlockTo to 5 while it is at most 4; no level
			// 41 is stored for stage 4.
			if(Stage==4)
			{
				int stageUnlockTo=PlayerPrefs.GetInt("StageUnlockTo");
				if (stageUnlockTo <= 4) {
					
					PlayerPrefs.SetInt ("StageUnlockedOnce", 1);
					PlayerPrefs.SetInt ("StageUnlockTo", Stage + 1);
					Application.LoadLevel(0);
					
				}
			}
			else
			{
				int newLevel=PlayerPrefs.GetInt ("Stage" + Stage + "Level",1);
				Application.LoadLevel("Stage"+Stage);
				if(newLevel<41)
				{
					PlayerPrefs.SetInt("Unlock",1);
					
					PlayerPrefs.SetInt("Stage" + Stage + "Level",41);
					Application.LoadLevel("Stage"+Stage);
				}
				
			}
			
			
		}

		// Runs after every branch, so the stage scene is requested even when no progress was
		// written.
		Application.LoadLevel ("Stage" + Stage);
	}
	
	void Update ()
	{
		// hinttime grows every frame in any state, and the stage 3 light check below also runs in
		// any state; everything inside the LoadOneTime test runs only during play.
		hinttime += Time.deltaTime;
		if (Stage == 3) {

			// The stage 3 light object is on once more than five seconds have passed since the
			// last hint reset.
			if (hinttime>5.0f)
			{
				lightonoff3.gameObject.SetActive(true);
			}
			else
			{
				lightonoff3.gameObject.SetActive(false);
			}
			
		}
		// The complete window's coin text and level line are refreshed every frame from CurScore,
		// whatever the state.
		int curScore = PlayerPrefs.GetInt("CurScore");
		coinTextCmplteWndw.text = " "+curScore;
		levelcompletetext.text = "You Have Completed Levels "+Level+" You Have Get ";
		// The clock, light effects, hint drain and timer end run only while playing and before the
		// level has ended.
		if (LoadOneTime && playState == GamePlayState.Playing) {
			
			
			scoretime+=Time.deltaTime;
			TimeSpan t = TimeSpan.FromSeconds(scoretime);
			// Hours are passed as argument 0 but not used by the format, so only minutes and
			// seconds show: 75.4 seconds gives "01:15", and 3725 seconds gives "02:05".
			timerFormatted = string.Format("{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
			scrotetimetext.text=" "+timerFormatted;
			#region lightonoffelectedtoeachstage

			if (Stage == 4)
			{
				// lightontrue runs before the increment, so the overlay returns on the first frame
				// that finds more than a second already built up.
				lightontrue();
				lightonoffsec +=Time.deltaTime;
			}
			//Light off on click length

			//Lightoff on click
			if (Stage == 4 && lightonoffsec >2f  && alphafloat < 0.99f)
			{

				// After two idle seconds, the overlay darkens by one alphaminusonclick per frame,
				// so the speed depends on frame rate; at 0.01 and 60 frames per second, it climbs
				// from 0 to 0.99 in 99 frames, about 1.65 seconds.
				alphafloat += alphaminusonclick;
				lightonoff.renderer.material.color = new Color(0, 0, 0, alphafloat);
			}
			#endregion

			//for the number of stages
			if (Stage == 2) {
				// Stage 2 touch lights come back two seconds after HintPressedBenefit hid them and
				// set hinttime to 0.
				if (hinttime>2.0f)
				{
					touchlightgroup.gameObject.SetActive(true);
				}
				
			}

			//This is for the wrong hit on the ground

			timertouchSeconds+=Time.deltaTime;
			// tappedInSeconds runs continuously and also gets one frame's time added on each wrong
			// tap; ItemButtonClicked resets it once it reaches three seconds.
			tappedInSeconds+=Time.deltaTime;

			//For the Hint Part
			if(hintBlack.fillAmount>0&&hintBlack.fillAmount<=1)
			{
				// Image clamps fillAmount to 0..1, so this drain lands exactly on 0 and the test
				// below can hold. A full cover empties in HintTime seconds.
				hintBlack.fillAmount-=Time.deltaTime/HintTime;//Texture for Hint
			}
			if(hintBlack.fillAmount==0)
			{
				hintBlack.gameObject.SetActive(false);
			}
			//TIME
			
			if (timer.fillAmount > 0)
			{
				// The bar shrinks only on taps, by 1/TotalTime each, so with TotalTime 120 the
				// level ends after about 120 taps whatever the elapsed time; meanwhile
				// timerSeconds records play time.
				timerSeconds += Time.deltaTime;
			}
			else
			{
				// An empty bar ends the level once: Score is written back with its same value,
				// play stops and LoadOneTime is cleared. CompletedLevel picks the complete window;
				// otherwise the fail window is shown and the state becomes Exit.
				int oldScore=PlayerPrefs.GetInt("Score",0);
				PlayerPrefs.SetInt("Score",oldScore);
				playState = GamePlayState.Completed;
				LoadOneTime=false;
				if (CompletedLevel)
				{
					if (Stage == 4)
					{ lightonoff.gameObject.SetActive(false);}
					blackImage.gameObject.SetActive(true);
					//Google Ad
					googleads.gameObject.SetActive(true);
					complete.gameObject.SetActive(true);
					playState = GamePlayState.Completed;
					complete.GetComponent<Animator>().SetTrigger("Up");
				}
				else
				{
					blackImage.gameObject.SetActive(true);
					
					if (!PlayerPrefs.HasKey ("TimeOf24")) {
						
						// The first fail stores a comma-separated local time under TimeOf24; the
						// key is never overwritten here, so later fails keep the first stamp.
						rightNow = DateTime.Now;
						string lastString=rightNow.Year+","+rightNow.Month+","+rightNow.Day+","+rightNow
								.Hour+","+rightNow.Minute+","+rightNow.Second;
						Debug.LogWarning(lastString);
						PlayerPrefs.SetString("TimeOf24",lastString);
					}
					fail.gameObject.SetActive(true);
					//This part is just saving the timer
					if (!PlayerPrefs.HasKey ("TimeOf24")) {
						
						// Uses the same guard as the block above, so after that block has written
						// the key, this one finds it present.
						rightNow = DateTime.Now;
						string finalString=rightNow.Year+","+rightNow.Month+","+rightNow.Day+","+rightNow
								.Hour+","+rightNow.Minute+","+rightNow.Second;
						Debug.LogWarning("LastPlayed"+finalString);
						PlayerPrefs.SetString("TimeOf24",finalString);
					}
					playState = GamePlayState.Exit;
					fail.GetComponent<Animator>().SetTrigger("Up");
				}
			}
			
		}

	}


	public void LostEverythingAndGoBack ()
	{
		// Raises a negative saved Life to 0 and stores it back; a missing key reads as 0.
		int getLife = PlayerPrefs.GetInt ("Life");
		//for the extra lives
		if (getLife < 0)
			getLife = 0;
		PlayerPrefs.SetInt ("Life", getLife);
	}

	public void LoadBackToLevelScene ()
	{
		StartCoroutine (LoadWait ());
	}

	public void GoBackstart ()
	{
		StartCoroutine (LoadWait ());
	}

	public void GoBack ()
	{
		StartCoroutine (LoadWait ());
	}

	public void LoadAgain ()
	{		
		StartCoroutine (LoadThis ());
	}

	/// <summary>
	/// Resume and pause entry points; while Paused, taps are ignored and Update's clock and effects
	/// stop.
	/// </summary>
	public void ChangeGamePlayModeToPlay ()
	{
		playState = GamePlayState.Playing;
	}

	public void ChangeGamePlayModeToPause ()
	{
		playState = GamePlayState.Paused;
	}

	void SearchListUpdate ()
	{
		// Fills a batch only when at least six items remain, taking the first six of itemsSave;
		// with fewer left, no slot is shown or refilled. searchList must be empty on entry, since
		// slot i is named from searchList[i]. The child named Item shows that name as the slot
		// label.
		if (itemsSave.Count >= 6) {
			
			for (int i = 0; i < 6; i++) {
				
				bottomSearchBox [i].gameObject.SetActive (true);
				
				searchList.Add (itemsSave [i]);
				bottomSearchBox [i].name = searchList [i].name;
				
				bottomSearchBox [i].FindChild ("Item").GetComponent<Text> ().text = bottomSearchBox [i].name;
			}
		}

	}

	public void LoadItemImageForShow (Transform ItemSelect)
	{
		print ("First Click");
		// Matches by name; if several batch items share the tapped name, the sprite of the last
		// match is kept.
		foreach (Transform RandSearchItem in searchList) {
			if (ItemSelect.name.Equals (RandSearchItem.name)) {
				showProduct = RandSearchItem.GetComponent<SpriteRenderer> ().sprite;
				Debug.LogWarning (showProduct.name + " : " + RandSearchItem.GetComponent<SpriteRenderer> ().sprite.name);
			}
		}
	}

	public void ItemButtonClicked (Transform localTrans)
	{
		// Taps count only while Playing; in any other state the whole handler does nothing.
		if(playState == GamePlayState.Playing)
		{
			Debug.LogWarning("true");
			Transform obj = null;
			// The found item is kept in obj and removed after the loop, because removing it from
			// searchList inside its own foreach would throw.
			foreach (Transform RandSearchItem in searchList) {
				
				if (localTrans.name.Equals (RandSearchItem.name)) {
					Camera.main.GetComponent <AudioSource>().PlayOneShot(foundClip);
					obj = RandSearchItem;		//to remove after
					
					//Wrong taps
					Count_tap++;
					//moving text is here
					moveleftamount-=1;
					moveleft.text ="Move "+moveleftamount;
					
					// Right and wrong taps both take one 1/TotalTime step off the timer bar; with
					// TotalTime 120, each tap costs 1/120 of the bar.
					timer.fillAmount -= (1.0f / TotalTime);	// added because right answer worth more than the time
					
					CountItemFound++;
					foundedItem++;
					//Coin Control			
					
					
					Debug.LogWarning (localTrans.name);
					// Hides the first slot whose name matches; SearchListUpdate set the slot names
					// from the item names.
					for (int i = 0; i < 6; i++) {
						if (localTrans.name.Equals (bottomSearchBox [i].name)) {
							bottomSearchBox [i].gameObject.SetActive (false);

							Debug.LogWarning (bottomSearchBox [i].name + " Found One Bottom");
							break;
						}
					}
					RandSearchItem.gameObject.SetActive (false);
					// Coins per find depend on total elapsed level time, not on the time since the
					// last find: a find at 4.2 seconds adds 5000, one at 25 seconds adds 300, and
					// anything after 40 seconds adds 100.
					if (scoretime<=1f)
					{
						CoinSInThisLevel=CoinSInThisLevel+10000;
					}
					else if(scoretime<=3f)
					{
						CoinSInThisLevel=CoinSInThisLevel+7000;
					}
					else if(scoretime<=5f)
					{
						CoinSInThisLevel=CoinSInThisLevel+5000;
					}
					else if(scoretime<=10f)
					{
						CoinSInThisLevel=CoinSInThisLevel+1000;
					}
					else if(scoretime<=20f)
					{
						CoinSInThisLevel=CoinSInThisLevel+500;
					}
					else if(scoretime<=30f)
					{
						CoinSInThisLevel=CoinSInThisLevel+300;
					}
					else if(scoretime<=40f)
					{
						CoinSInThisLevel=CoinSInThisLevel+200;
					}
					else
					{
						CoinSInThisLevel=CoinSInThisLevel+100;
					}
					// CurScore and Currentscore both hold the running level total; the label is
					// read back from Currentscore.
					PlayerPrefs.SetInt("CurScore",CoinSInThisLevel);
					PlayerPrefs.SetInt("Currentscore",CoinSInThisLevel);
					int currentscore= PlayerPrefs.GetInt("Currentscore");
					CoinText.text = "$ " + currentscore;
					

				}
			}
			//coin finish
			
			
			//checking if it exists in the list
			if (obj != null) {
				// Removing the item from itemsSave too keeps it out of later batches, since
				// refills always take the first six of itemsSave.
				itemsSave.Remove (obj);
				searchList.Remove (obj);
							
				
			} else {
				// A wrong tap costs a move and a timer step, the same as a right one. Once three
				// seconds of tappedInSeconds have built up, the next wrong tap resets both that
				// window and Wrong_Count_tap.
				Camera.main.GetComponent <AudioSource>().PlayOneShot(notfoundClip);
				tappedInSeconds+=Time.deltaTime;
				Count_tap++;
				//text for move left
				moveleftamount-=1;
				moveleft.text ="Move "+moveleftamount;
				
				timer.fillAmount -= (1.0f / TotalTime);
				if(tappedInSeconds>=3f)
				{	tappedInSeconds=0f;
					Wrong_Count_tap=0;
				}
						}
			
			// Level won: the windows are shown, one life is added, play stops and the level total
			// is added to the saved Score; for example, CurScore 12000 plus Score 3000 stores
			// 15000. With the default minimumToCross of 6, this fires on the sixth find, before
			// any refill.
			if (foundedItem >= minimumToCross)
			{ Debug.LogWarning ("Robin");
				coinTextCmplteWndw.text = " "+CoinSInThisLevel;
				
				blackImage.gameObject.SetActive (true); googleads.gameObject.SetActive(true); complete.gameObject.SetActive (true);
				int life = PlayerPrefs.GetInt ("Life");
				//This is the main mechanism for the Life
				PlayerPrefs.SetInt ("Life", life + 1);	//add one by complete
				Debug.LogWarning ("lifeplus2" + PlayerPrefs.GetInt ("Life"));
				playState = GamePlayState.Completed;
				
				
				//curr score
				int currentScore = PlayerPrefs.GetInt ("CurScore",0);
				int alreadyHasCoins = PlayerPrefs.GetInt ("Score");
				
				int finalScore = (currentScore + alreadyHasCoins);
				PlayerPrefs.SetInt ("Score", finalScore);
				complete.GetComponent<Animator> ().SetTrigger ("Up");
			}
			 else if (CountItemFound >= 6)
				
			{
				Debug.LogWarning ("Updating . . . .");
				
				// Reached only when minimumToCross is above 6: after six finds in a batch, the
				// counter resets and the next six remaining items fill the slots; with 12 needed,
				// pool items 7 to 12 come next.
				CountItemFound = 0;
				searchList.Clear ();
				SearchListUpdate ();
				
			}
		}
	}
}
