/*
 * Holds one Transform link, set to the background music.
 */
using UnityEngine;

public class LifeCoinScore : MonoBehaviour {

	public Transform foundBckSound;
}
