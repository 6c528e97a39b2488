using UnityEngine;

/// <summary>
/// Keeps references to an item and the gameplay object, and its click handler does nothing.
/// </summary>
public class scr : MonoBehaviour {
	public Transform item; 
	public Transform gameplay; 

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseUp () {
	}

}
