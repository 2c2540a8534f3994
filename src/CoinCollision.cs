using UnityEngine;

public class CoinCollision : MonoBehaviour {
	float mSpinSpeed=180;
	
	// Update is called once per frame
	void Update () {
		// Spins the coin about its own up axis until StopCoinRotation turns this off.
		transform.RotateAround(transform.position,transform.up,mSpinSpeed*Time.deltaTime);
	}
}
