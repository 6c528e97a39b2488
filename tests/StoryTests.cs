/*
 * Drives the story scene through Scene, calling Story and StageLevels methods by name, advancing
 * frames, and checking which objects are active and what quote1 shows, with prefs and levelToLoad
 * reset by the base class.
 */
using UnityEngine;
using Xunit;

public class StoryTests : SceneTest
{
	[Fact]
	public void TheNextButtonStepsThroughTheStory ()
	{
		Scene scene = Scene.Load ("story", 1);
		scene.Call ("Story", "nextbutformula");
		scene.Frames (0.5f);
		Assert.False (Active (scene, "textbg"));
		scene.Frames (1);
		Assert.True (Active (scene, "joe1") && Active (scene, "textbg"));
		Assert.StartsWith ("Welcome", TextOf (scene, "quote1"));

		scene.Call ("Story", "nextbutformula");
		scene.Frames (0.1f);
		Assert.False (Active (scene, "joe1"));
		Assert.True (Active (scene, "joe2"));
		Assert.StartsWith ("As My initial", TextOf (scene, "quote1"));

		// Five more steps run past the last shown quote, so textbg and joe2 end up hidden.
		for (int i = 0; i < 5; i++)
			scene.Call ("Story", "nextbutformula");
		scene.Frames (0.1f);
		Assert.False (Active (scene, "textbg") || Active (scene, "joe2"));

		// These prefs are set before the reload so that load starts from them.
		PlayerPrefs.SetInt ("demo", 11);
		PlayerPrefs.SetInt ("Stage2Level", 3);
		scene = Scene.Load ("story", 3);
		scene.Call ("Story", "nextbutformula");
		scene.Frames (0.1f);
		Assert.True (Active (scene, "textbg"));
		Assert.StartsWith ("Nice you have find first key", TextOf (scene, "quote1"));
	}

	[Fact]
	public void GoBackLoadsTheStage ()
	{
		Scene scene = Scene.Load ("story", 3);
		scene.Call ("StageLevels", "GoBack");
		// The base constructor resets levelToLoad to null, so only this GoBack call can set it.
		Assert.Equal ("Stage3", Application.levelToLoad);
	}
}
