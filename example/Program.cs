/*
 * Runs one game scene from the command line and drives it with text commands. Main checks that the
 * first argument names a scene and turns the remaining arguments into integers for Scene.Load. It
 * then reads standard input one line at a time. Run sends each line to the frame loop, to
 * PlayerPrefs, to a state report, to the open rate dialog, or to a method call on a named object.
 * If a line fails, its error is printed and the next line is still read.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: loads one scene, then reads the player's actions from standard input, a line each.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		// The scene name must be one of Scene.sceneNames; "level" then reads two numbers from the
		// rest of args and "story" reads one.
		if (args.Length == 0 || Array.IndexOf (Scene.sceneNames, args [0]) < 0) {
			Console.WriteLine ("usage: level <stage> <level> | menu | story <n>");
			return;
		}
		// When only the scene name is given, args[1..] is empty and so is numbers; any word that
		// is not an integer throws FormatException here.
		int[] numbers = Array.ConvertAll (args [1..], int.Parse);
		Scene scene = Scene.Load (args [0], numbers);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try {
				Run (scene, words);
			} catch (Exception exception) {
				// Scene.Call uses MethodInfo.Invoke, which wraps a script's exception in
				// TargetInvocationException, so InnerException's message is the script's own.
				Console.WriteLine ("error: " + (exception.InnerException ?? exception).Message);
			}
		}
	}

	static void Run (Scene scene, string[] words)
	{
		// The optional third word is passed on to Pref and Call; it stays null when the line has
		// two words, and a one-word line throws at words[1] and is reported by Main.
		string argument = words.Length > 2 ? words [2] : null;
		if (words [0] == "wait")
			scene.Frames (float.Parse (words [1], CultureInfo.InvariantCulture));
		else if (words [0] == "pref")
			Pref (words [1], argument);
		else if (words [0] == "show")
			Console.WriteLine (scene.Show (words [1]));
		else if (words [0] == "answer" && AndroidRateUsPopUp.open != null)
			AndroidRateUsPopUp.open.Answer (Enum.Parse<AndroidDialogResult> (words [1]));
		else if (words [0] == "answer")
			Console.WriteLine ("No dialog is open");
		else
			scene.Call (words [0], words [1], argument);
	}

	static void Pref (string key, string value)
	{
		// With a value the type is chosen by parsing: "3" is stored as an int and "0.5" as a float
		// (a dot is required, so "1e3" is stored as a string); anything else is stored as a
		// string. Without a value the key is read back: strings are tried first with a null
		// default, then floats with a NaN default, and ints come last because GetInt gives 0 for a
		// missing key.
		bool saving = value != null;
		if (saving && int.TryParse (value, out int number))
			PlayerPrefs.SetInt (key, number);
		else if (saving && value.Contains (".") && float.TryParse (value, NumberStyles.Float, CultureInfo.InvariantCulture, out float fraction))
			PlayerPrefs.SetFloat (key, fraction);
		else if (saving)
			PlayerPrefs.SetString (key, value);
		else if (!PlayerPrefs.HasKey (key))
			Console.WriteLine (key + " is not set");
		else if (PlayerPrefs.GetString (key, null) != null)
			Console.WriteLine (key + " = " + PlayerPrefs.GetString (key));
		else if (!float.IsNaN (PlayerPrefs.GetFloat (key, float.NaN)))
			Console.WriteLine (key + " = " + PlayerPrefs.GetFloat (key).ToString (CultureInfo.InvariantCulture));
		else
			Console.WriteLine (key + " = " + PlayerPrefs.GetInt (key));
	}
}
