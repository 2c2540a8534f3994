using UnityEngine;

public class CameraHandler : MonoBehaviour {
	public float _followingSpeed=1;
	GameObject mPlayer;
	// Use this for initialization
	void Start () {
		mPlayer=GameObject.Find("Runner");
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps 2 ahead of the runner at 6 units per second times _followingSpeed, the runner's
		// own speed, so 3 keeps up with auto-run at 18.
		Vector3 target=new Vector3(mPlayer.transform.position.x+2,transform.position.y,transform.position.z);
		transform.position=Vector3.MoveTowards(transform.position,target,6*_followingSpeed*Time.deltaTime);
	}
}
