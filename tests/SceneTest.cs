using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared prefs, with the log (the console) caught.
/// </summary>
public class SceneTest
{
	protected StringWriter log = new StringWriter ();

	public SceneTest ()
	{
		PlayerPrefs.DeleteAll ();
		Application.levelToLoad = null;
		Console.SetOut (log);
	}

	protected static string TextOf (Scene scene, string name)
	{
		return scene.Get<Text> (name).text;
	}

	protected static bool Active (Scene scene, string name)
	{
		return scene.objects [name].activeSelf;
	}
}
