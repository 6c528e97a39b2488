/*
 * Slides a UI Scrollbar for a fixed time in the direction set through GetMultiPlier once
 * GetTransitionOn(true) is called, and then stops on its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScrollBar : MonoBehaviour
{

	public Transform slideBar;
	float multiplier = -1.0f;
	float transitionTime = 0;
	public float inCreCheck = 0.5f;
	public bool transitionOn = false;

	void Update ()
	{

		if (transitionOn) {
			transitionTime += Time.deltaTime;
			if (transitionTime > inCreCheck) {
				transitionOn = false;
				// This backs off the overshoot so the total move equals inCreCheck times
				// multiplier: with 0.5 and -1, a run ending at 0.52 adds +0.02 and nets -0.5.
				float set = inCreCheck - transitionTime;
				set *= multiplier;
				transitionTime = 0;
				slideBar.GetComponent<Scrollbar>().value += set;
			}
			slideBar.GetComponent<Scrollbar>().value += Time.deltaTime * multiplier;
		}
	}

	public void GetMultiPlier (float NegOrPosi)
	{

		multiplier = NegOrPosi;
	}

	public void GetTransitionOn (bool OnOff)
	{

		transitionOn = OnOff;
	}
}
