/*
 * Holds a back button's screen choice, one of two values.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {

	public GameScene gameScene;

	public enum GameScene
	{
		FacebookHelp,UnlockStage
	}
}
