/*
 * Builds one of three scenes in code and plays the engine's part for it. Load picks a builder,
 * which creates objects through Make, adds components and fills the scripts' public fields with
 * those objects. Load then sets Application's loaded level and resets Time, and sends Awake and
 * then Start to every active object. After that, Frames sends Update in fixed 0.1 s steps, Call
 * invokes one method by reflection as a button would, and Show reports visible state. An object
 * hidden through Hidden during building gets no Load messages and no Update until something
 * activates it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part as host: builds one of the game's scenes in code, with every inspector
/// field that its scripts read set to an object of the scene, starts it and runs its frames.
/// </summary>
public class Scene
{
	/// <summary>
	/// The position in this array becomes Application.loadedLevel: menu 0, level 1, story 2.
	/// </summary>
	public static string[] sceneNames = { "menu", "level", "story" };
	/// <summary>
	/// BuildLevel makes one object per name in this order and stores it at the same index of
	/// totalItemFromToSearch; the level tests expect the first six names to fill the boxes.
	/// </summary>
	public static string[] itemNames = { "Knife", "Spoon", "Fork", "Pan", "Pot", "Cup", "Plate", "Bowl", "Whisk", "Ladle", "Grater", "Kettle", "Tray", "Jar", "Apron" };

	// Objects by the name they were made with; the first one made keeps a shared name.
	public Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Every object made, in creation order; it drives message sending and Show's child search, and
	/// unlike objects it also holds objects whose names repeat, such as each box's "Item".
	/// </summary>
	List<GameObject> all = new List<GameObject> ();

	public static Scene Load (string name, params int[] numbers)
	{
		Scene scene = new Scene ();
		// "level" reads numbers[0] as the stage and numbers[1] as the level, "story" reads
		// numbers[0], and "menu" reads none.
		if (name == "level")
			scene.BuildLevel (numbers [0], numbers [1]);
		else if (name == "menu")
			scene.BuildMenu ();
		else
			scene.BuildStory (numbers [0]);
		// The loaded level and Time are set before Awake so that scripts reading them in Awake or
		// Start see this scene at time zero, even when a test loads a second scene.
		Application.loadedLevelName = name;
		Application.loadedLevel = Array.IndexOf (sceneNames, name);
		Time.time = 0;
		Time.deltaTime = 0;
		// Every Awake runs before any Start, so Start may use fields that another script set in
		// Awake.
		scene.SendToActive ("Awake");
		scene.SendToActive ("Start");
		return scene;
	}

	public T Get<T> (string name) where T : Component
	{
		// An unknown name throws KeyNotFoundException, and an object without a T gives null; for a
		// repeated name the first object made is used.
		return objects [name].GetComponent<T> ();
	}

	/// <summary>
	/// Runs frames of 0.1 s, calling Update on the scripts of every active object.
	/// </summary>
	public void Frames (float seconds)
	{
		// The frame count is seconds / 0.1 rounded, so 1.9 runs 19 frames and 65.5 runs 655, while
		// 0.04 runs none; Time.time is summed in float steps, so it carries rounding error.
		for (int i = 0; i < Math.Round (seconds / 0.1f); i++) {
			// deltaTime stays 0 after Load until the first frame is run.
			Time.deltaTime = 0.1f;
			Time.time += 0.1f;
			SendToActive ("Update");
		}
	}

	/// <summary>
	/// Calls a method on an object's scripts, or on the object itself, as a button or a tap would.
	/// </summary>
	public void Call (string name, string methodName, string argument = null)
	{
		GameObject target = objects [name];
		// Scripts are tried first, in the order they were added, and the GameObject last, so a
		// name such as SetActive reaches the object only when no script has a method of that name.
		// The first match wins.
		List<object> receivers = new List<object> (target.GetComponents<MonoBehaviour> ());
		receivers.Add (target);
		foreach (object receiver in receivers) {
			MethodInfo method = receiver.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				continue;
			ParameterInfo[] parameters = method.GetParameters ();
			// Only the first parameter gets a value, converted from the text by Argument; a method
			// with more parameters makes Invoke throw, and an overloaded name makes GetMethod
			// throw AmbiguousMatchException.
			object[] arguments = parameters.Length == 0 ? null : new[] { Argument (argument, parameters [0].ParameterType) };
			method.Invoke (receiver, arguments);
			return;
		}
		// A missing method is reported on the console instead of thrown, so a script that lacks
		// the method leaves the scene unchanged.
		Console.WriteLine ("No method " + methodName + " on " + name);
	}

	/// <summary>
	/// What the object shows, then what each of its direct children shows.
	/// </summary>
	public string Show (string name)
	{
		GameObject target = objects [name];
		string line = Shows (name, target);
		// Children are found by scanning all for a matching parent, so they appear in creation
		// order and only direct children are listed.
		foreach (GameObject child in all)
			if (child.transform.parent == target.transform)
				line += "; " + Shows (child.name, child);
		return line;
	}

	static string Shows (string name, GameObject target)
	{
		// Only the object's own flag is read, so a child of a hidden parent still reads "active";
		// a hidden image reads, for example, "hintBlack hidden, sprite none, fill 1".
		string line = name + (target.activeSelf ? " active" : " hidden");
		Text text = target.GetComponent<Text> ();
		if (text != null)
			line += ", text \"" + text.text + "\"";
		Image image = target.GetComponent<Image> ();
		if (image != null)
			line += ", sprite " + (image.sprite == null ? "none" : image.sprite.name) + ", fill " + image.fillAmount;
		Animator animator = target.GetComponent<Animator> ();
		if (animator != null)
			line += ", trigger " + animator.lastTrigger;
		Renderer renderer = target.GetComponent<Renderer> ();
		if (renderer != null)
			line += ", renderer " + (renderer.enabled ? "on " : "off ") + renderer.material.color;
		AudioSource audio = target.GetComponent<AudioSource> ();
		if (audio != null)
			line += audio.mute ? ", muted" : ", not muted";
		Scrollbar scrollbar = target.GetComponent<Scrollbar> ();
		if (scrollbar != null)
			line += ", value " + scrollbar.value;
		return line;
	}

	object Argument (string argument, Type type)
	{
		// Transform and GameObject parameters take an object name from objects; any other type is
		// converted with the invariant culture, so "true" becomes a bool, "-1" an int and "0.5" a
		// float.
		if (type == typeof(Transform))
			return objects [argument].transform;
		if (type == typeof(GameObject))
			return objects [argument];
		return Convert.ChangeType (argument, type, CultureInfo.InvariantCulture);
	}

	void SendToActive (string methodName)
	{
		// The loop runs over a copy, so a change to all during the pass cannot break it;
		// activeSelf is read when each object is reached, so an object activated earlier in the
		// same pass also gets the message.
		foreach (GameObject gameObject in all.ToArray ())
			if (gameObject.activeSelf)
				gameObject.SendMessage (methodName);
	}

	GameObject Make (string name, Transform parent = null)
	{
		GameObject gameObject = new GameObject (name);
		// Setting the parent also adds the object to the parent Transform's child list, which
		// FindChild searches.
		gameObject.transform.parent = parent;
		all.Add (gameObject);
		// TryAdd keeps the first object of a name; later objects with the same name (the six box
		// "Item" texts and the ShowProduct "Item") are reached only through FindChild or all.
		objects.TryAdd (name, gameObject);
		return gameObject;
	}

	T Add<T> (string name, Transform parent = null) where T : Component, new()
	{
		return Make (name, parent).AddComponent<T> ();
	}

	/// <summary>
	/// The object is deactivated while building, so it receives none of Load's messages. The
	/// Transform is returned so that a hidden object can be assigned to a Transform field in one
	/// expression.
	/// </summary>
	static Transform Hidden (Component component)
	{
		component.gameObject.SetActive (false);
		return component.transform;
	}

	static Sprite Art (string name)
	{
		return new Sprite { name = name };
	}

	void BuildLevel (int stage, int level)
	{
		GameObject mainCamera = Make ("MainCamera");
		// In this host Camera.main is set here by hand; nothing looks it up.
		Camera.main = mainCamera.AddComponent<Camera> ();
		mainCamera.AddComponent<AudioSource> ();
		Music music = Add<Music> ("BackgroundMusic");
		music.gameObject.AddComponent<AudioSource> ();
		mainCamera.AddComponent<LifeCoinScore> ().foundBckSound = music.transform;

		GamePlayForSearching game = Add<GamePlayForSearching> ("GamePlay");
		game.Stage = stage;
		game.Level = level;
		game.moveleftamount = 120;
		game.alphafloat = 0.5f;
		game.coinTextCmplteWndw = Add<Text> ("coinTextCmplteWndw");
		game.levelcompletetext = Add<Text> ("levelcompletetext");
		game.moveleft = Add<Text> ("moveleft");
		game.CoinText = Add<Text> ("CoinText");
		game.scrotetimetext = Add<Text> ("scrotetimetext");
		game.timer = Add<Image> ("timer");
		game.hintBlack = Add<Image> ("hintBlack");
		Hidden (game.hintBlack);
		game.soundMain = Add<Image> ("soundMain").transform;
		game.musicMain = Add<Image> ("musicMain").transform;
		game.googleads = Hidden (Make ("googleads").transform);
		game.blackImage = Hidden (Make ("blackImage").transform);
		game.complete = Hidden (Add<Animator> ("complete"));
		game.fail = Hidden (Add<Animator> ("fail"));
		game.touchlightgroup = Make ("touchlightgroup").transform;
		game.touchlight = new List<Transform> { Make ("touchlight1", game.touchlightgroup).transform };
		game.lightonoff = Add<Renderer> ("lightonoff").transform;
		game.lightonoff3 = Make ("lightonoff3");
		game.lightonoff3.SetActive (false);
		game.foundClip = new AudioClip { name = "foundClip" };
		game.notfoundClip = new AudioClip { name = "notfoundClip" };
		game.foundSprite = Art ("foundSprite");
		game.soundOn = Art ("soundOn");
		game.soundOff = Art ("soundOff");
		game.musicOn = Art ("musicOn");
		game.musicOff = Art ("musicOff");
		game.searchList = new List<Transform> ();
		// Each item gets a SpriteRenderer whose sprite has the item's name, plus an Animator, a
		// Collider and a clickitem2 script; the Renderer and Collider can later be looked up by
		// those base types.
		for (int i = 0; i < itemNames.Length; i++) {
			GameObject item = Make (itemNames [i]);
			item.AddComponent<SpriteRenderer> ().sprite = Art (itemNames [i]);
			item.AddComponent<Animator> ();
			item.AddComponent<Collider> ();
			item.AddComponent<clickitem2> ();
			game.totalItemFromToSearch [i] = item.transform;
		}
		// Box1 to Box6 each hold a Text child named "Item"; the tests read it through FindChild
		// because only the first "Item" is entered in objects.
		for (int i = 0; i < 6; i++) {
			game.bottomSearchBox [i] = Make ("Box" + (i + 1)).transform;
			Add<Text> ("Item", game.bottomSearchBox [i]);
		}

		ShowProduct showProduct = Add<ShowProduct> ("ShowProduct");
		showProduct.gameObject.AddComponent<Animator> ();
		Add<Image> ("Item", showProduct.transform);
		showProduct.GamePlay = game.transform;
		showProduct.CheckImage = true;
		// ShowProduct is hidden only after its fields are set; the tests later activate it through
		// Call.
		Hidden (showProduct);

		ligh light = Add<ligh> ("Light");
		light.Lights = Make ("Lights").transform;
		light.gameSearching = game;
		Add<snapshot> ("Snapshot");
	}

	void BuildMenu ()
	{
		StageControl control = Add<StageControl> ("StageControl");
		// Stage1 to Stage4 each get an open sprite (open1 to open4) and a locked sprite (locked1
		// to locked4) at the same index.
		control.stageS = new Transform[4];
		control.sprites = new Sprite[4];
		control.spritesLock = new Sprite[4];
		for (int i = 0; i < 4; i++) {
			control.stageS [i] = Add<Image> ("Stage" + (i + 1)).transform;
			control.sprites [i] = Art ("open" + (i + 1));
			control.spritesLock [i] = Art ("locked" + (i + 1));
		}
		Animator unlockWindow = Add<Animator> ("UnlockWindow");
		control.UnlockWindow = Hidden (unlockWindow);
		control.blackWindow = Hidden (Make ("blackWindow").transform);
		control.backButton = Add<BackButton> ("BackButton");

		UnlockLevelsState unlockLevels = Add<UnlockLevelsState> ("UnlockLevels");
		// UnlockLevelsState and StageControl share one Animator, so triggers from either script
		// show up in the same lastTrigger.
		unlockLevels.tempAnimator = unlockWindow;
		unlockLevels.backBtn = control.backButton;

		ShopScrollBar shop = Add<ShopScrollBar> ("Shop");
		Scrollbar slideBar = Add<Scrollbar> ("slideBar");
		// The shop bar starts at 1, the top of Scrollbar's clamped 0 to 1 range.
		slideBar.value = 1;
		shop.slideBar = slideBar.transform;

		energycountdown energy = Add<energycountdown> ("Energy");
		energy.energytimeleft = Add<Text> ("energytimeleft");
		energy.countdowngroup = Make ("countdowngroup");

		Add<Ratefunction> ("Rate");
		Add<AnalyticsWork> ("Analytics");
		Add<facebookgift> ("Gift");
		Add<billingobjecint> ("Billing");
	}

	void BuildStory (int sceneNumber)
	{
		demo story = Add<demo> ("Story");
		story.scenename = sceneNumber;
		story.quote1 = Add<Text> ("quote1");
		story.nextbut = Make ("nextbut");
		story.textbg = Make ("textbg");
		story.joe1 = Make ("joe1");
		story.joe2 = Make ("joe2");
		story.blackscreen = Make ("blackscreen");
		// The story panels start hidden, so they receive no Awake, Start or Update until something
		// activates them.
		foreach (GameObject panel in new[] { story.nextbut, story.textbg, story.joe1, story.joe2, story.blackscreen })
			panel.SetActive (false);
		Add<StageAllLevels> ("StageLevels").stageNumber = sceneNumber;
	}
}
