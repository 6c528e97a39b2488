/*
 * Plays the level scene as a player would and checks its visible state, PlayerPrefs and log. Each
 * test builds a fresh scene with Load, taps items through GamePlay's ItemButtonClicked and moves
 * time with Frames. Expected numbers follow from BuildLevel's setup: 120 moves, and the first six
 * itemNames in the boxes. PlayerPrefs and Application are static, so keys a test sets before Load
 * are seen by the new scene's Awake and Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	Scene scene;
	GamePlayForSearching game;

	/// <summary>
	/// Within one test, PlayerPrefs and Application keep their values across loads, which later
	/// steps of several tests rely on.
	/// </summary>
	void Load (int stage, int level)
	{
		scene = Scene.Load ("level", stage, level);
		game = scene.Get<GamePlayForSearching> ("GamePlay");
	}

	void Tap (string item)
	{
		// The item name is turned into the method's parameter by Scene.Argument, so it must name
		// an object that Make entered in objects.
		scene.Call ("GamePlay", "ItemButtonClicked", item);
	}

	[Fact]
	public void StartLabelsTheBoxesWithTheFirstSixItems ()
	{
		Load (1, 1);
		for (int i = 0; i < 6; i++)
			Assert.Equal (Scene.itemNames [i], scene.objects ["Box" + (i + 1)].transform.FindChild ("Item").GetComponent<Text> ().text);
		// 120 is the moveleftamount that BuildLevel sets.
		Assert.Equal ("Move 120", TextOf (scene, "moveleft"));
	}

	[Fact]
	public void TapsCostAMoveAndTimeAndFindsEarnCoinsByPlayTime ()
	{
		Load (1, 1);
		Tap ("Knife");
		Assert.False (Active (scene, "Knife"));
		Assert.False (Active (scene, "Box1"));
		Assert.Contains ("PlayOneShot foundClip", log.ToString ());
		Assert.Equal ("Move 119", TextOf (scene, "moveleft"));
		// One move used out of 120 leaves the timer at 1 - 1/120, about 0.99167, compared to five
		// decimals.
		Assert.Equal (1 - 1 / 120f, game.timer.fillAmount, 5);
		// The first find at time zero shows 10000 coins; the find after 12 s (120 frames) adds
		// only 500 more.
		Assert.Equal ("$ 10000", TextOf (scene, "CoinText"));

		scene.Frames (12);
		Tap ("Spoon");
		Assert.Equal ("$ 10500", TextOf (scene, "CoinText"));

		// Jar is itemNames[13] and not in any box, so it is a miss; it still costs a move (120 - 3
		// = 117) and fills the timer to 1 - 3/120, while the coins stay unchanged.
		Tap ("Jar");
		Assert.Contains ("PlayOneShot notfoundClip", log.ToString ());
		Assert.Equal ("Move 117", TextOf (scene, "moveleft"));
		Assert.Equal (1 - 3 / 120f, game.timer.fillAmount, 5);
		Assert.Equal ("$ 10500", TextOf (scene, "CoinText"));
		Assert.True (Active (scene, "Jar"));
	}

	[Fact]
	public void SixFindsCompleteTheLevel ()
	{
		// After the six finds at time zero, Life rises from 2 to 3 and Score from 500 to 60500,
		// that is 500 plus 6 × 10000.
		PlayerPrefs.SetInt ("Life", 2);
		PlayerPrefs.SetInt ("Score", 500);
		Load (1, 1);
		for (int i = 0; i < 6; i++)
			Tap (Scene.itemNames [i]);
		Assert.True (Active (scene, "complete"));
		Assert.Equal ("Up", scene.Get<Animator> ("complete").lastTrigger);
		Assert.Equal (3, PlayerPrefs.GetInt ("Life"));
		Assert.Equal (60500, PlayerPrefs.GetInt ("Score"));

		// Once the level is complete, a tap costs no move (114 = 120 - 6) and leaves the item
		// shown.
		Tap ("Plate");
		Assert.Equal ("Move 114", TextOf (scene, "moveleft"));
		Assert.True (Active (scene, "Plate"));
	}

	[Fact]
	public void AboveSixToCrossTheSixthFindRefillsTheBoxes ()
	{
		Load (1, 1);
		// With minimumToCross at 7, six finds do not complete the level; the boxes refill with
		// itemNames[6] to [11], and the seventh find, Plate (itemNames[6]), completes it.
		game.minimumToCross = 7;
		for (int i = 0; i < 6; i++)
			Tap (Scene.itemNames [i]);
		Assert.False (Active (scene, "complete"));
		for (int i = 0; i < 6; i++) {
			Assert.True (Active (scene, "Box" + (i + 1)));
			Assert.Equal (Scene.itemNames [i + 6], scene.objects ["Box" + (i + 1)].transform.FindChild ("Item").GetComponent<Text> ().text);
		}
		Tap ("Plate");
		Assert.True (Active (scene, "complete"));
	}

	[Fact]
	public void AnEmptiedTimerFailsTheLevelOrCompletesIt ()
	{
		Load (1, 1);
		// With TotalTime 1, one miss empties the timer (1 - 1/1 = 0), and one frame is enough to
		// fail the level.
		game.TotalTime = 1;
		Tap ("Jar");
		scene.Frames (0.1f);
		Assert.True (Active (scene, "fail"));
		Assert.Equal ("Up", scene.Get<Animator> ("fail").lastTrigger);
		Assert.Equal (GamePlayForSearching.GamePlayState.Exit, game.playState);
		DateTime now = DateTime.Now;
		// TimeOf24 is expected to hold year, month, day, hour, minute and second of the failure,
		// less than 2 s before now.
		string[] saved = PlayerPrefs.GetString ("TimeOf24").Split (',');
		Assert.Equal (6, saved.Length);
		Assert.True ((now - new DateTime (int.Parse (saved [0]), int.Parse (saved [1]), int.Parse (saved [2]), int.Parse (saved [3]), int.Parse (saved [4]), int.Parse (saved [5]))).TotalSeconds < 2);

		// A stamp that is already saved must survive a second failure.
		PlayerPrefs.SetString ("TimeOf24", "2020,1,1,0,0,0");
		Load (1, 1);
		game.TotalTime = 1;
		Tap ("Jar");
		scene.Frames (0.1f);
		Assert.Equal ("2020,1,1,0,0,0", PlayerPrefs.GetString ("TimeOf24"));

		Load (1, 1);
		// With CompletedLevel set, an emptied timer shows complete instead of fail.
		game.CompletedLevel = true;
		game.TotalTime = 1;
		Tap ("Jar");
		scene.Frames (0.1f);
		Assert.True (Active (scene, "complete"));
		Assert.False (Active (scene, "fail"));
	}

	[Fact]
	public void TheTimeTextReadsMinutesAndSeconds ()
	{
		Load (1, 1);
		// 655 frames are 65.5 s; the text shows 1 minute 5 seconds, with the half second dropped
		// and a leading space.
		scene.Frames (65.5f);
		Assert.Equal (" 01:05", TextOf (scene, "scrotetimetext"));
	}

	[Fact]
	public void TheCrossRaisesTheStageLevelAndLoadsTheStage ()
	{
		// Crossing level 3 of stage 1 stores Stage1Level 4 and loads "Stage1"; a stored 9 is not
		// lowered, level 10 unlocks stage 2, and stage 2 level 20 unlocks stage 3 and loads scene
		// index 0.
		Load (1, 3);
		game.OnCrossClickedCompletion ();
		Assert.Equal (4, PlayerPrefs.GetInt ("Stage1Level"));
		Assert.Equal ("Stage1", Application.levelToLoad);

		PlayerPrefs.SetInt ("Stage1Level", 9);
		game.OnCrossClickedCompletion ();
		Assert.Equal (9, PlayerPrefs.GetInt ("Stage1Level"));

		Load (1, 10);
		game.OnCrossClickedCompletion ();
		Assert.Equal (11, PlayerPrefs.GetInt ("Stage1Level"));
		Assert.Equal (2, PlayerPrefs.GetInt ("StageUnlockTo"));

		Load (2, 20);
		game.OnCrossClickedCompletion ();
		Assert.Equal (3, PlayerPrefs.GetInt ("StageUnlockTo"));
		Assert.Contains ("LoadLevel 0", log.ToString ());
	}

	[Fact]
	public void TheHintShowsTheFirstItemAndTheStageLights ()
	{
		Load (1, 1);
		// On stage 1, the hint triggers "KeepShowing" on the first item, Knife, and hintBlack goes
		// away between 9.8 s and 10.2 s.
		game.VideoPlay ();
		Assert.Equal ("KeepShowing", scene.Get<Animator> ("Knife").lastTrigger);
		Assert.True (Active (scene, "hintBlack"));
		scene.Frames (9.8f);
		Assert.True (Active (scene, "hintBlack"));
		scene.Frames (0.4f);
		Assert.False (Active (scene, "hintBlack"));

		// On stage 2, the hint shows touchlightgroup between 1.9 s and 2.2 s; on stage 3,
		// lightonoff3 appears between 4.9 s and 5.2 s without any hint.
		Load (2, 1);
		game.VideoPlay ();
		Assert.False (Active (scene, "touchlightgroup"));
		scene.Frames (1.9f);
		Assert.False (Active (scene, "touchlightgroup"));
		scene.Frames (0.3f);
		Assert.True (Active (scene, "touchlightgroup"));

		Load (3, 1);
		scene.Frames (4.9f);
		Assert.False (Active (scene, "lightonoff3"));
		scene.Frames (0.3f);
		Assert.True (Active (scene, "lightonoff3"));
	}

	[Fact]
	public void SoundAndMusicToggleTheirSettingAndIcon ()
	{
		Load (1, 1);
		AudioSource backgroundMusic = scene.Get<AudioSource> ("BackgroundMusic");
		Assert.Equal ("soundOn", game.soundMain.GetComponent<Image> ().sprite.name);
		Assert.False (backgroundMusic.mute);

		// Each toggle flips its pref between 0 and 1 and swaps the icon; Music also mutes the
		// BackgroundMusic AudioSource while Music is 1.
		game.Sound ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.Equal ("soundOff", game.soundMain.GetComponent<Image> ().sprite.name);

		game.Music ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
		Assert.Equal ("musicOff", game.musicMain.GetComponent<Image> ().sprite.name);
		Assert.True (backgroundMusic.mute);

		game.Music ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		Assert.False (backgroundMusic.mute);
	}

	[Fact]
	public void StageFourLightensOnAClickAndDarkensAfterTwoSeconds ()
	{
		Load (4, 1);
		Renderer overlay = scene.Get<Renderer> ("lightonoff");
		// lighton sets the overlay's alpha to 0.49 and holds it for 2 s; after that the alpha
		// rises by 0.01 per 0.1 s frame.
		game.lighton ();
		Assert.Equal (0.49f, overlay.material.color.a, 4);
		scene.Frames (1.9f);
		Assert.Equal (0.49f, overlay.material.color.a, 4);
		scene.Frames (0.5f);
		float darker = overlay.material.color.a;
		scene.Frames (0.1f);
		Assert.Equal (darker + 0.01f, overlay.material.color.a, 4);
	}

	[Fact]
	public void BackReloadLivesPauseAndTouchLights ()
	{
		Load (3, 1);
		// On stage 3, all three back methods load "Stage3", and LoadAgain loads scene index 1,
		// which the stub records as "1".
		foreach (string back in new[] { "GoBack", "GoBackstart", "LoadBackToLevelScene" }) {
			Application.levelToLoad = null;
			scene.Call ("GamePlay", back);
			Assert.Equal ("Stage3", Application.levelToLoad);
		}
		game.LoadAgain ();
		Assert.Equal ("1", Application.levelToLoad);

		// A negative Life is expected to be raised to 0.
		PlayerPrefs.SetInt ("Life", -2);
		game.LostEverythingAndGoBack ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Life"));

		// While paused, scoretime stays 0 through 1.5 s and taps cost no move; after play resumes,
		// a tap costs one.
		game.ChangeGamePlayModeToPause ();
		scene.Frames (1.5f);
		Tap ("Knife");
		Assert.Equal (0, game.scoretime);
		Assert.Equal ("Move 120", TextOf (scene, "moveleft"));
		game.ChangeGamePlayModeToPlay ();
		Tap ("Knife");
		Assert.Equal ("Move 119", TextOf (scene, "moveleft"));

		scene.Call ("GamePlay", "touchlightfunction1", "touchlight1");
		Assert.False (Active (scene, "touchlight1"));
	}

	[Fact]
	public void TheFoundItemPopupShowsTheItemThenGoesDown ()
	{
		Load (1, 1);
		Image shown = scene.objects ["ShowProduct"].transform.FindChild ("Item").GetComponent<Image> ();
		// Activating ShowProduct triggers "Up"; the first GetItemsImage shows the Knife sprite and
		// the second shows foundSprite.
		game.LoadItemImageForShow (scene.objects ["Knife"].transform);
		scene.Call ("ShowProduct", "SetActive", "true");
		Assert.Equal ("Up", scene.Get<Animator> ("ShowProduct").lastTrigger);
		scene.Call ("ShowProduct", "GetItemsImage", "Knife");
		Assert.Equal ("Knife", shown.sprite.name);
		scene.Call ("ShowProduct", "GetItemsImage", "Knife");
		Assert.Equal ("foundSprite", shown.sprite.name);

		// The popup stays up through 1.9 s; by 2.1 s it has triggered "Down" and is hidden.
		scene.Frames (1.9f);
		Assert.True (Active (scene, "ShowProduct"));
		scene.Frames (0.2f);
		Assert.Equal ("Down", scene.Get<Animator> ("ShowProduct").lastTrigger);
		Assert.False (Active (scene, "ShowProduct"));
	}

	[Fact]
	public void TheLightCyclesWhilePlayingAndStopsAfterTimesLightOns ()
	{
		Load (1, 1);
		ligh light = scene.Get<ligh> ("Light");
		// With 1 s on and 1 s off, Lights is hidden at 0.5 s and shown by 1.5 s. The test expects
		// it still shown through the two seconds that follow the next 4 s, with the count still at
		// 2, and hidden one frame after a pause.
		light.timesLightOns = 2;
		light.LightOnTimes = 1;
		light.LightOffTimes = 1;
		scene.Frames (0.5f);
		Assert.False (Active (scene, "Lights"));
		scene.Frames (1);
		Assert.True (Active (scene, "Lights"));
		scene.Frames (4);
		for (int i = 0; i < 4; i++) {
			Assert.True (Active (scene, "Lights"));
			scene.Frames (0.5f);
		}
		Assert.Equal (2, light.timesLightOns);
		game.ChangeGamePlayModeToPause ();
		scene.Frames (0.1f);
		Assert.False (Active (scene, "Lights"));
	}

	[Fact]
	public void AnItemTappedComesBackAfterTwoSeconds ()
	{
		Load (1, 1);
		// OnMouseDown reaches the Knife's clickitem2 script. Get<Renderer> finds the
		// SpriteRenderer, and both it and the Collider stay off until between 1.9 s and 2.1 s.
		scene.Call ("Knife", "OnMouseDown");
		Renderer renderer = scene.Get<Renderer> ("Knife");
		Collider collider = scene.Get<Collider> ("Knife");
		Assert.False (renderer.enabled || collider.enabled);
		scene.Frames (1.9f);
		Assert.False (renderer.enabled || collider.enabled);
		scene.Frames (0.2f);
		Assert.True (renderer.enabled && collider.enabled);
	}

	[Fact]
	public void TheSnapshotIsFiveTimesTheSize ()
	{
		Load (1, 1);
		// The Snapshot script already logs its screenshot, at 5 times the size, during Load.
		Assert.Contains ("CaptureScreenshot Screenshot.png x5", log.ToString ());
	}
}
