using UnityEngine;

public class ObstacleHandler : MonoBehaviour {
	public GameObject[] mEasypattern;
	GameObject mPlayer;
	bool mDestroyEasyLevel;
	public int i;
	public GamePlayGui mGameplayGui;
	public int mEnablePlatformPoint=50;
	int mPassedPattern;
	// Use this for initialization
	void Start () {
		mPlayer=GameObject.Find("Runner");
	}
	
	// Update is called once per frame
	void Update () {
		// From index 8 on, patterns loop. Reaching 27 wraps the index to 7, so pattern 8 is
		// activated next and 8 to 27 are reused, never destroyed.
		if(mPlayer.transform.position.x>mEasypattern[i].transform.position.x+mEnablePlatformPoint && i>=8){
			if(i==27)
				i=7;	
			mEasypattern[i+1].SetActive(true);
			i++;
		}
		// The first eight patterns advance one at a time. The next waits until the previous one
		// has been destroyed.
		if(mPlayer.transform.position.x>mEasypattern[i].transform.position.x+mEnablePlatformPoint && i<8 && !mDestroyEasyLevel){
			mEasypattern[i+1].SetActive(true);
			i++;
			mDestroyEasyLevel=true;
			mPassedPattern=i-1;
			if(i==8){
				// From pattern 8, the next pattern activates 10 units past the current one instead
				// of 50.
				mEnablePlatformPoint=10;
			}
		}
		if(mDestroyEasyLevel){
			// Removes the passed easy pattern, kept in mPassedPattern, once the runner is 100 units
			// beyond it.
			if(mPlayer.transform.position.x>mEasypattern[mPassedPattern].transform.position.x+100 && mDestroyEasyLevel){	
				Destroy(mEasypattern[mPassedPattern]);
				mDestroyEasyLevel=false;
			}
		}
	}
}
