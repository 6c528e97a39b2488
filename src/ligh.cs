/*
 * While the searching game is Playing, alternates phases: LightOns keeps Lights inactive for
 * LightOnTimes seconds, then LightOffs keeps it active for LightOffTimes seconds. Outside Playing,
 * Lights is inactive.
 */
using UnityEngine;
public class ligh : MonoBehaviour {
	public int timesLightOns = 4;
	public float LightOnTimes = 5;
	public float LightOffTimes = 10;
	public bool LightOns = true;
	public bool LightOffs = false;

	public Transform Lights;
	public GamePlayForSearching gameSearching;

	private int lightOnCounts = 0;
	private float timeCounts = 0;

	void Update () {

		if (gameSearching.playState == GamePlayForSearching.GamePlayState.Playing) {

			if (LightOns) {
				if (lightOnCounts < timesLightOns) {

					timeCounts += Time.deltaTime;
					Lights.gameObject.SetActive (false);
					if (timeCounts >= LightOnTimes) {
						// Each finished cycle is counted, so the check below stops the cycles
						// after timesLightOns of them.
						lightOnCounts += 1;
						timeCounts = 0;
						LightOns = false;
						LightOffs = true;

					}
				} 
			} else if (LightOffs) {
				timeCounts += Time.deltaTime;
				Lights.gameObject.SetActive (true);
				if (timeCounts >= LightOffTimes) {
					
					timeCounts = 0;
					LightOns = true;
					LightOffs = false;

				}
			}


			// Once the count is reached, LightOns ends up true with its inner check failing, so
			// neither phase runs and Lights stays in its last state, active.
			if (lightOnCounts >= timesLightOns) {
				LightOffs = true;
			}

	}else{
				Lights.gameObject.SetActive (false);
		}
	}
}
