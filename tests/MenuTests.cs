/*
 * Plays the menu scene through the host and checks stage locks, the unlock window and its paid
 * steps, energy refills, notifications, the rate dialog, analytics, the shop bar and the gift and
 * billing flags. Load builds a fresh scene and then clears Application.levelToLoad. That way, any
 * later load comes only from the call under test. Stamp writes a time as the six unpadded
 * comma-separated numbers the scripts are expected to store.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SA.Android.Notifications;
using Xunit;

public class MenuTests : SceneTest
{
	Scene scene;
	StageControl control;

	void Load ()
	{
		scene = Scene.Load ("menu");
		control = scene.Get<StageControl> ("StageControl");
		// Cleared after Load because the menu's own start already loads a scene, as the gift
		// test's "LoadLevel Home" shows.
		Application.levelToLoad = null;
	}

	static string Stamp (DateTime time)
	{
		// For example, midnight on 1 January 2020 gives "2020,1,1,0,0,0".
		return time.Year + "," + time.Month + "," + time.Day + "," + time.Hour + "," + time.Minute + "," + time.Second;
	}

	[Fact]
	public void StagesShowOpenUpToTheUnlockedOne ()
	{
		Load ();
		// With nothing saved, StageUnlockTo is expected to become 1; stages up to that number show
		// their open sprite and the rest show their locked one.
		Assert.Equal (1, PlayerPrefs.GetInt ("StageUnlockTo"));
		Assert.Equal ("open1", scene.Get<Image> ("Stage1").sprite.name);
		Assert.Equal ("locked2", scene.Get<Image> ("Stage2").sprite.name);

		PlayerPrefs.SetInt ("StageUnlockTo", 3);
		Load ();
		Assert.Equal ("open3", scene.Get<Image> ("Stage3").sprite.name);
		Assert.Equal ("locked4", scene.Get<Image> ("Stage4").sprite.name);
	}

	[Fact]
	public void StageButtonsOpenTheUnlockWindowOrLoadTheStage ()
	{
		Load ();
		// Stage 2 beyond the unlocked stage does nothing; once it is unlocked but not paid, it
		// opens UnlockWindow with "Up" and switches the back button from UnlockStage to
		// FacebookHelp; with stackpayoff 1 it loads "Stage2".
		control.Stage2 ();
		Assert.False (Active (scene, "UnlockWindow"));
		Assert.Null (Application.levelToLoad);

		PlayerPrefs.SetInt ("StageUnlockTo", 2);
		Load ();
		Assert.Equal (BackButton.GameScene.UnlockStage, control.backButton.gameScene);
		control.Stage2 ();
		Assert.True (Active (scene, "UnlockWindow"));
		Assert.Equal ("Up", scene.Get<Animator> ("UnlockWindow").lastTrigger);
		Assert.Equal (BackButton.GameScene.FacebookHelp, control.backButton.gameScene);
		Assert.Null (Application.levelToLoad);

		PlayerPrefs.SetInt ("stackpayoff", 1);
		control.Stage2 ();
		Assert.Equal ("Stage2", Application.levelToLoad);

		Load ();
		// UnlockScreen 1 opens the window on the next frame and is reset to 0;
		// Onclickcrossdeactive closes the window by the following frame.
		PlayerPrefs.SetInt ("UnlockScreen", 1);
		scene.Frames (0.1f);
		Assert.True (Active (scene, "UnlockWindow"));
		Assert.Equal (0, PlayerPrefs.GetInt ("UnlockScreen"));
		control.Onclickcrossdeactive ();
		scene.Frames (0.1f);
		Assert.False (Active (scene, "UnlockWindow"));
	}

	[Fact]
	public void ThePayButtonStepsThroughThePaidStages ()
	{
		Load ();
		// Each press raises stackpayoff by one, up to 3. The loads expected are "2", "Stage3" and
		// "Stage4", then none; the first three presses hide at least one window, and the fourth
		// leaves both shown.
		string[] loads = { "2", "Stage3", "Stage4", null };
		for (int i = 0; i < loads.Length; i++) {
			Application.levelToLoad = null;
			scene.objects ["UnlockWindow"].SetActive (true);
			scene.objects ["blackWindow"].SetActive (true);
			control.Onclickpaybutton ();
			Assert.Equal (loads [i], Application.levelToLoad);
			Assert.Equal (Math.Min (i + 1, 3), PlayerPrefs.GetInt ("stackpayoff"));
			Assert.Equal (i == 3, Active (scene, "UnlockWindow") && Active (scene, "blackWindow"));
		}
	}

	[Fact]
	public void BackFromTheUnlockPagesPlaysItsTrigger ()
	{
		Load ();
		UnlockLevelsState unlock = scene.Get<UnlockLevelsState> ("UnlockLevels");
		Animator window = scene.Get<Animator> ("UnlockWindow");
		// Backtopaypage from the initial state sets no trigger; after FBPage it gives "FBBack",
		// and InitialState after IAPPage gives "IAPBack" and resets the state.
		unlock.Backtopaypage ();
		Assert.Null (window.lastTrigger);
		unlock.FBPage ();
		unlock.Backtopaypage ();
		Assert.Equal ("FBBack", window.lastTrigger);
		unlock.IAPPage ();
		unlock.InitialState ();
		Assert.Equal ("IAPBack", window.lastTrigger);
		Assert.Equal (UnlockLevelsState.UnlockState.Initial, unlock.unlockState);
	}

	[Fact]
	public void EnergyRefillsEveryTwoMinutes ()
	{
		Load ();
		// The first frame stores an energy stamp.
		scene.Frames (0.1f);
		Assert.True (PlayerPrefs.HasKey ("TimeOfenergy24"));

		// A stamp 2 minutes old raises energy from 8 to 9 and moves the stamp forward exactly 2
		// minutes; at 10 the stamp is removed.
		DateTime saved = DateTime.Now.AddMinutes (-2);
		PlayerPrefs.SetFloat ("startenergyleft", 8);
		PlayerPrefs.SetString ("TimeOfenergy24", Stamp (saved));
		scene.Frames (0.1f);
		Assert.Equal (9, PlayerPrefs.GetFloat ("startenergyleft"));
		Assert.Equal (Stamp (saved.AddMinutes (2)), PlayerPrefs.GetString ("TimeOfenergy24"));

		PlayerPrefs.SetString ("TimeOfenergy24", Stamp (saved));
		scene.Frames (0.1f);
		Assert.Equal (10, PlayerPrefs.GetFloat ("startenergyleft"));
		Assert.False (PlayerPrefs.HasKey ("TimeOfenergy24"));

		// With a stamp 35 s old, the next refill is 120 - 35 = 85 s away, shown as " 01:25".
		PlayerPrefs.SetFloat ("startenergyleft", 5);
		PlayerPrefs.SetString ("TimeOfenergy24", Stamp (DateTime.Now.AddSeconds (-35)));
		scene.Frames (0.2f);
		Assert.Equal (" 01:25", TextOf (scene, "energytimeleft"));
	}

	[Fact]
	public void ANotificationIsPendingWhileEnergyIsLow ()
	{
		Load ();
		energycountdown energy = scene.Get<energycountdown> ("Energy");
		AndroidNotificationManager notifications = SA_Singleton<AndroidNotificationManager>.instance;
		PlayerPrefs.SetInt ("Life", 3);
		PlayerPrefs.SetFloat ("startenergyleft", 2);
		// The notification manager is a process-wide singleton, so its pending count is compared
		// with the count before the frames.
		int before = notifications.pending.Count;
		scene.Frames (0.3f);
		Assert.Equal (before + 1, notifications.pending.Count);
		Assert.True (notifications.pending.ContainsKey (energy.NotificationId4));

		// Raising energy to 3 is expected to cancel the notification kept in NotificationId4.
		PlayerPrefs.SetFloat ("startenergyleft", 3);
		scene.Frames (0.1f);
		Assert.False (notifications.pending.ContainsKey (energy.NotificationId4));
	}

	[Fact]
	public void TheRateDialogOpensOnceAndSavesTheAnswer ()
	{
		Load ();
		// Load opens the dialog and stores Rate 1; REMIND saves 2, DECLINED 3 and RATED 1.
		AndroidRateUsPopUp popUp = AndroidRateUsPopUp.open;
		Assert.NotNull (popUp);
		Assert.Equal (1, PlayerPrefs.GetInt ("Rate"));
		AndroidDialogResult[] answers = { AndroidDialogResult.REMIND, AndroidDialogResult.DECLINED, AndroidDialogResult.RATED };
		int[] saved = { 2, 3, 1 };
		for (int i = 0; i < answers.Length; i++) {
			// Answer clears open, but the local reference still reaches the same dialog, so every
			// answer fires OnComplete.
			popUp.Answer (answers [i]);
			Assert.Equal (saved [i], PlayerPrefs.GetInt ("Rate"));
		}
		Load ();
		// A second Load must not open the dialog again, so the log holds "RateUs" once and splits
		// into two parts.
		Assert.Equal (2, log.ToString ().Split ("RateUs").Length);
	}

	[Fact]
	public void AnalyticsSendsTheSceneAndTheScore ()
	{
		PlayerPrefs.SetInt ("Score", 500);
		Load ();
		string sent = log.ToString ();
		Assert.Contains ("Analytics SendView menu", sent);
		Assert.Contains ("Analytics SendEvent Category Action menu", sent);
		Assert.Contains ("Analytics SendEvent Category Action Score 500", sent);
		// The key's value 0 is Application.loadedLevel for "menu".
		Assert.Contains ("Analytics SetKey menu 0", sent);
	}

	[Fact]
	public void OneTransitionMovesTheShopBarByInCreCheck ()
	{
		Load ();
		// With multiplier -1 and the transition on, 1 s of frames moves the bar from 1 down to
		// 0.5.
		scene.Call ("Shop", "GetMultiPlier", "-1");
		scene.Call ("Shop", "GetTransitionOn", "true");
		scene.Frames (1);
		Assert.Equal (0.5f, scene.Get<Scrollbar> ("slideBar").value, 4);
	}

	[Fact]
	public void TheGiftAndBillingSetTheirFlags ()
	{
		// A pending gift flag of 1 is expected to be cleared; billingint is expected to be set and
		// "Home" loaded.
		PlayerPrefs.SetInt ("Hintgift", 1);
		Load ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Hintgift"));
		Assert.Equal (1, PlayerPrefs.GetInt ("billingint"));
		Assert.Contains ("LoadLevel Home", log.ToString ());
	}
}
