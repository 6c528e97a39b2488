using UnityEngine;

public class clickitem2 : MonoBehaviour {

	public Transform thisItem;
	public float time=.2f;
	// Use this for initialization
	void Start () {
		thisItem= transform;
	}
	
	// Update is called once per frame
	void Update () {
		time +=Time.deltaTime;
		if(time >=2.0f){
			thisItem.gameObject.renderer.enabled= true;
			thisItem.gameObject.collider.enabled= true;
		}
	}
	/// <summary>
	/// A tap hides the object and its collider so it cannot be tapped again. Update restores both 2
	/// s later.
	/// </summary>
	void OnMouseDown(){
		time =0;
		thisItem.gameObject.renderer.enabled= false;
		thisItem.gameObject.collider.enabled= false;
	}
}
