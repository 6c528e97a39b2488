/*
 * Holds three timer fields only; its empty Update never changes them.
 */
using UnityEngine;
using UnityEngine.UI;

public class lifecountdownforall : MonoBehaviour {    
	public float lifetimerSeconds = 300;
	public float timer;
	public string timerFormatted;

void Update () {
	}
}
