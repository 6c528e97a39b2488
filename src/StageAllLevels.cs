/*
 * Returns to the stage scene named by stageNumber; for example, 1 loads Stage1.
 */
using UnityEngine;

public class StageAllLevels : MonoBehaviour
{

	public int stageNumber = 1;

	public void GoBack ()
	{

		Application.LoadLevel ("Stage" + stageNumber);
	}
}
