using UnityEngine;

public class MainGameScript : MonoBehaviour {

	/// <summary>
	/// Public fields like these are serialized, so the Inspector sets their values.
	/// </summary>
	public float timertouchoffSeconds;
	public Transform blackImage;
	
	void Start()
	{

	}

	void Update () {

	}
}
