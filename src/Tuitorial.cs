/*
 * Shows the first-run tutorial while the PlayerPrefs key TUITORIALON is 1. Update halts the runner
 * once each at x 14, 37, 46 and 68 by setting mTuitorial on the player handler, disabling the
 * camera handler and stopping Run. OnGUI then draws the matching prompt and a bobbing arrow while
 * the runner is within 2 units of that stop and mTuitorial is still true. Past x 70 a ready banner
 * slides up, after which the key is set to 0 and both methods stop acting.
 */
using UnityEngine;

public class Tuitorial : MonoBehaviour {
	public GameObject mPlayer;
	public playerHandler mPlayerHandler;
	public CameraHandler mCameraHandler;
	bool mJumpTuitorial;
	bool mFlipDown;
	bool mSlide;
	bool flipUp;
	public Texture _ArrowTexture;
	bool mArrowDown;
	public Texture _PressHereToJump;
	public Texture _PressHereToFlipDown;
	public Texture _PressHereToSlide;
	public Texture _PressHereToFlipUp;
	public int mTuitorialStatus;
	float mArrowHeight=100;
	public Texture _YouAreReady;
	public  GamePlayGui mPlayGUI;
	float mReadyY=800;
	// Use this for initialization
	void Start () {
		 // GetInt returns 0 for a missing key, so the tutorial stays off unless the key was set to
		 // 1.
		 mTuitorialStatus=PlayerPrefs.GetInt("TUITORIALON");
	}
	
	// Update is called once per frame
	void Update () {
		if(mTuitorialStatus==1){
			if(mPlayer.transform.position.x>14 &&!mJumpTuitorial){
				mPlayerHandler.mTuitorial=true;
				mCameraHandler.enabled=false;
				mJumpTuitorial=true;		
				mPlayer.animation.Stop("Run");
			}
				if(mPlayer.transform.position.x>37 && !mFlipDown){
					mPlayerHandler.mTuitorial=true;
					mCameraHandler.enabled=false;
					mFlipDown=true;
					mPlayer.animation.Stop("Run");
				}
				if(mPlayer.transform.position.x>46 &&!mSlide){
					mPlayerHandler.mTuitorial=true;
					mCameraHandler.enabled=false;
					mSlide=true;
					mPlayer.animation.Stop("Run");
				}
				if(mPlayer.transform.position.x>68 && !flipUp){
					mPlayerHandler.mTuitorial=true;
					mCameraHandler.enabled=false;
					flipUp=true;
					mPlayer.animation.Stop("Run");
					
				}
			// The arrow bobs between 100 and 150 at 100 per second, 0.5 s each way. MoveTowards
			// lands exactly on the target, so the equality checks flip direction.
			if(!mArrowDown && mArrowHeight<150){
			mArrowHeight=Mathf.MoveTowards(mArrowHeight,150,100*Time.deltaTime);
				if(mArrowHeight==150)
					mArrowDown=true;
			}
			if(mArrowDown && mArrowHeight>100){
				mArrowHeight=Mathf.MoveTowards(mArrowHeight,100,100*Time.deltaTime);
				if(mArrowHeight==100)
					mArrowDown=false;
			}
			
			if(mPlayer.transform.position.x>70){
				// Starting from 800, below the 768-high reference screen, and moving at 400 per
				// second, the banner takes 2.5 s to reach -200.
				mReadyY=Mathf.MoveTowards(mReadyY,-200,400*Time.deltaTime);
				if(mReadyY==-200){
					PlayerPrefs.SetInt("TUITORIALON",0);
					mTuitorialStatus=PlayerPrefs.GetInt("TUITORIALON");
					// Places the pause button at the centre of the viewport.
					mPlayGUI.mPauseButton.transform.position=new Vector3(0.5f,0.5f,0);
					
				}
			}	
			
		}
	}
	void OnGUI(){
		
		if(mTuitorialStatus==1){
		if(mJumpTuitorial && mPlayerHandler.mTuitorial==true){
			if(mPlayerHandler.transform.position.x>14){
				if(mPlayer.transform.position.x<16){ 
			// Rectangles use a 1024x768 layout scaled to the screen. The int products are divided
			// before becoming floats, so on a 2048-wide screen 675 maps to 1350.
			GUI.DrawTexture(new Rect(675*Screen.width/1024,500*Screen.height/768,228*Screen.width/1024,59*Screen.height/768),_PressHereToJump);
			GUI.DrawTexture(new Rect(870*Screen.width/1024,425*Screen.height/768,75*Screen.width/1024,mArrowHeight*Screen.height/768),_ArrowTexture);
				}
			}
		}
			if(mFlipDown==true && mPlayerHandler.mTuitorial==true){
				if(mPlayerHandler.transform.position.x>37){
				if(mPlayer.transform.position.x<39){
					GUI.DrawTexture(new Rect(170*Screen.width/1024,500*Screen.height/768,228*Screen.width/1024,59*Screen.height/768),_PressHereToFlipDown);
					GUI.DrawTexture(new Rect(100*Screen.width/1024,425*Screen.height/768,75*Screen.width/1024,mArrowHeight*Screen.height/768),_ArrowTexture);
					
				
			   }
				}			
			}
			if(mSlide==true && mPlayerHandler.mTuitorial==true){
				if(mPlayerHandler.transform.position.x>46){
				if(mPlayer.transform.position.x<48){
					GUI.DrawTexture(new Rect(675*Screen.width/1024,500*Screen.height/768,159*Screen.width/1024,56*Screen.height/768),_PressHereToSlide);
					GUI.DrawTexture(new Rect(870*Screen.width/1024,425*Screen.height/768,75*Screen.width/1024,mArrowHeight*Screen.height/768),_ArrowTexture);
					
				}
				}
					
			}
			if(flipUp==true && mPlayerHandler.mTuitorial==true){			
				if(mPlayerHandler.transform.position.x>68){
				if(mPlayer.transform.position.x<70){
					GUI.DrawTexture(new Rect(170*Screen.width/1024,500*Screen.height/768,175*Screen.width/1024,57*Screen.height/768),_PressHereToFlipUp);
					GUI.DrawTexture(new Rect(100*Screen.width/1024,425*Screen.height/768,75*Screen.width/1024,mArrowHeight*Screen.height/768),_ArrowTexture);
					
				}	
				}
			}
			GUI.DrawTexture(new Rect(350*Screen.width/1024,mReadyY*Screen.height/768,317*Screen.width/1024,48*Screen.height/768),_YouAreReady);
		}
	}
}
