/*
 * Exposes a loadscore method whose body is empty, so calling it has no effect.
 */
using UnityEngine;

public class Scoresceneload : MonoBehaviour {

	public void loadscore(){
	}
}
