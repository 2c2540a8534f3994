/*
 * Keeps this object 5 units behind the runner at camera height and disables CoinCollision on each
 * coin it touches, so coins left behind stop that script.
 */
using UnityEngine;

public class StopCoinRotation : MonoBehaviour {
	CoinCollision mCoinCollision;
	GameObject mplayer;
	// Use this for initialization
	void Start () {
		mplayer=GameObject.Find("Runner");
	}

	void Update () {
		transform.position=new Vector3(mplayer.transform.position.x-5,Camera.main.transform.position.y,transform.position.z);
	}
	void OnTriggerEnter(Collider other){
		if(other.collider.name=="Coin_01"){
			mCoinCollision=other.collider.gameObject.GetComponent("CoinCollision") as CoinCollision;
			mCoinCollision.enabled=false;
		}
	}
}
