using UnityEngine;

public class backGroundScript : MonoBehaviour {
	public GameObject[] backGround;
	int i;
	public CameraHandler _CameraHandler;
	// Use this for initialization
	void Start () {
		// Only at width 1136 are the first three backgrounds scaled. The array needs at least
		// three entries.
		if(Screen.width==1136){
			for (i=0;i<3;i++){
				backGround[i].transform.localScale=new Vector3(16,16,.01f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the camera's rotation only while the camera follows, so the background freezes
		// during tutorial stops and after death.
		if(_CameraHandler.enabled==true)
			transform.eulerAngles=Camera.main.transform.eulerAngles;
	}
}
