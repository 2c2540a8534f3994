using UnityEngine;

public class ModelAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Halts the Thorns clip at start in case the animation component began playing it.
		transform.animation.Stop ("Thorns");	
	}

}
