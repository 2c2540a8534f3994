/*
 * Reacts to the runner's triggers and collisions: coins fill a multiplier bar, jump markers launch
 * the runner during automatic running, and solid contact with anything but a RunningBase kills it
 * unless automatic running is on. Update eases the camera toward the last base's height, drags a
 * struck obstacle toward fallingPoint, and smooths the GUI coin bar. A death disables the player
 * and camera handlers and plays Death. WaitDeathAnimation later sets game over and removes the
 * HUD. Start must run first, since every handler uses what it caches.
 */
using UnityEngine;
using System.Collections;

public class PlayerCollision : MonoBehaviour {
	public bool mbExit;
	public Camera _Cam;
	float mCameraHeight;
	public float mCameraChangeHeight;
	GameObject mGameManager;
	GamePlayGui mPlayGui;
	Soundmanager mSoundManager;
	GameObject player;
	playerHandler mPlayerHandler;
	CameraHandler mCameraHander;
	Transform mFallingObject;
	public bool mCollision;
	public AnimationClip _DeathanimationClip;
	public GameObject mCollidedObject;
	public GameObject mCollidedObjectCollider;
	public Vector3 mpos;
	public Vector3 _RestartPosition;
	public Vector3 _CameraAngle;
	public PowerUps _powerUps;
	public GameObject blink;
	public int mNumberOfCollectedCoins;
	int mJumpMarkerCount;
	bool mJumpMarkerLifted;
	bool powerExit;
	public Material mat;
	public bool mfall;
	public GameObject fallingPoint;
	public float mCurrentBarLength;
	// Use this for initialization
	void Start () {
		mCameraHeight=_Cam.transform.position.y;
		mCameraChangeHeight=_Cam.transform.position.y;
		mGameManager=GameObject.Find("GameManager");
		mPlayGui=mGameManager.GetComponent("GamePlayGui")as GamePlayGui;
		mSoundManager=mGameManager.GetComponent("Soundmanager")as Soundmanager;
		player=GameObject.Find("Runner");
	mPlayerHandler=player.GetComponent("playerHandler")as playerHandler;
		mCameraHander=Camera.main.GetComponent("CameraHandler") as CameraHandler;
	}
	
	// Update is called once per frame
	void Update () {
	// Runs only while the target height differs. MoveTowards climbs at 2 units per second, so
	// reaching a base 3 units lower takes 1.5 s. Exact equality on arrival lets mCameraHeight
	// catch up and ends the block.
	if(mCameraChangeHeight>mCameraHeight || mCameraChangeHeight<mCameraHeight){
			_Cam.transform.position= Vector3.MoveTowards(_Cam.transform.position,new Vector3(_Cam.transform.position.x,mCameraChangeHeight,_Cam.transform.position.z),Time.deltaTime*2);
		if (_Cam.transform.position.y==mCameraChangeHeight)
				mCameraHeight=mCameraChangeHeight;	
		}
		if(mfall){
			mFallingObject.transform.position=Vector3.MoveTowards(mFallingObject.transform.position,fallingPoint.transform.position,0.1f);
		}
		// A factor of 10*deltaTime closes about a sixth of the remaining gap per frame at 60 fps.
		mPlayGui.mCoinColectionBarLength=Mathf.Lerp(mPlayGui.mCoinColectionBarLength,mCurrentBarLength,10*Time.deltaTime);
	}
	void OnTriggerExit(Collider other) {
		// Undoes the trigger conversion made on contact during automatic running, so objects turn
		// solid again once passed. Jump markers, restart points and coins are left alone.
		if(_powerUps._AutometicRunning ){	
			if(other.collider.tag!="jump" && other.collider.tag!="Restartpoint" && other.collider.name!="Coin_01" ){
			other.collider.isTrigger=false;
		}
			
		}
		if(other.collider.tag=="Restartpoint"){
			_RestartPosition=other.collider.transform.position;
		}
		// mJumpMarkerLifted is cleared here, so the next jump marker can launch the runner again.
		_CameraAngle=Camera.main.transform.eulerAngles;
		mJumpMarkerLifted=false;
	}
	void OnTriggerEnter(Collider other){
		// Hiding the renderer marks the coin as taken, so the same coin counts once.
		if(other.collider.name=="Coin_01" && other.collider.renderer.enabled==true){ 
			mSoundManager.CoinSound();
			other.collider.renderer.enabled=false;
			mNumberOfCollectedCoins++;
			// Each tier adds 165 to the bar in total: 30 x 5.5, 70 x 2.357143, 100 x 1.65, 100 x
			// 1.65, 300 x 0.55 and 600 x 0.275. Past 1200 coins the bar no longer grows.
			if(mNumberOfCollectedCoins<=30)
			mCurrentBarLength+=5.5f;
			if(mNumberOfCollectedCoins>30 && mNumberOfCollectedCoins<=100)
			mCurrentBarLength+=2.357143f;
			if(mNumberOfCollectedCoins>100 && mNumberOfCollectedCoins<=200)
			mCurrentBarLength+=1.65f;
			if(mNumberOfCollectedCoins>200 && mNumberOfCollectedCoins<=300)
			mCurrentBarLength+=1.65f;
			if(mNumberOfCollectedCoins>300 && mNumberOfCollectedCoins<=600)
			mCurrentBarLength+=.55f;
			if(mNumberOfCollectedCoins>600 && mNumberOfCollectedCoins<=1200)
			mCurrentBarLength+=.275f;
			// On each tier's last coin the multiplier rises and the runner's x times 100 is stored
			// as the score base. Both bar lengths also drop to 0, discarding that coin's
			// increment.
			if(mNumberOfCollectedCoins==30 || mNumberOfCollectedCoins==100|| mNumberOfCollectedCoins==200 || mNumberOfCollectedCoins==300 || mNumberOfCollectedCoins==600 || mNumberOfCollectedCoins==1200){
				mPlayGui.mScoreMultiplayer++;
				mPlayGui.ScoreForMultiplyier=(int)(player.transform.position.x*100);
				mCurrentBarLength=0;
				mPlayGui.mCoinColectionBarLength=0;
			}

		}
		if(other.collider.tag=="jump"){
			mPlayGui.mInvisiblePowerUpFromEndPoint=true;	
		}
			if(_powerUps._AutometicRunning){
				other.collider.isTrigger=true;
				
				if(other.collider.tag=="jump" && !mJumpMarkerLifted){
					mJumpMarkerCount++;
					player.rigidbody.velocity=new Vector3(0,6,0);
				player.animation.Stop("Run");
					mJumpMarkerLifted=true;
				}
			}
	}
	void OnCollisionExit (Collision collision){
		if(collision.collider.tag=="RunningBase" && mbExit==false){
			mbExit=true;
		}
	}
	void OnCollisionEnter (Collision collision){
		// Contact after leaving a base, or any contact during automatic running, restarts Run at
		// speed 6 while the runner is alive.
		if((mbExit==true&&mCollision ==false)||(mCollision==false&& _powerUps._AutometicRunning==true)){	
		if(collision.collider.tag=="RunningBase"){
		mbExit=false; }
		transform.animation.Play("Run");
		mPlayerHandler._speed=6;
			mPlayGui.mInvisiblePowerUpFromEndPoint=false;
		}
		if(collision.collider.tag!="RunningBase"&& mCollision==false&&mPlayGui.mInvisiblePowerupObject!=null){
			if(_powerUps._AutometicRunning ){
			   // During automatic running, obstacles become triggers so the runner passes through
			   // instead of dying.
			   collision.collider.isTrigger=true;
			}else{
			mCollision=true;
		StartCoroutine(WaitDeathAnimation());
		
		if(mPlayGui._bGameover==false)
				mSoundManager.PlayerDie();
		mPlayerHandler.enabled=false;
		mCameraHander.enabled=false;
		collision.collider.enabled=false;
		mPlayGui.mupdateScore=true;
		// A hit collider named "collider" stands for its parent, which then falls and is recorded;
		// otherwise the collider's own object is used.
		if(collision.collider.gameObject.name!="collider"){
		mFallingObject=collision.collider.gameObject.transform;
				mfall=true;
		mCollidedObject=collision.collider.gameObject;
		mCollidedObjectCollider=collision.collider.gameObject;
		mpos=collision.collider.transform.position ;
		}	
		else{
			mFallingObject=collision.collider.gameObject.transform.parent;
				mfall=true;
		mCollidedObject=mFallingObject.gameObject;
		mCollidedObjectCollider=collision.collider.gameObject;
		mpos=mFallingObject.transform.position ;
		}
		player.animation.Stop("Run");
				player.transform.animation.Play("Death");
				Destroy(mPlayGui.mPauseButton.gameObject);
		}
		}		
		if(collision.collider.tag=="RunningBase"){
			// Any base touched, even after death, sets the camera's target height.
			mCameraChangeHeight=collision.collider.transform.position.y;
		}
	}
	public IEnumerator WaitDeathAnimation(){
		// Waits half the Death clip before game over. Gravity's sign picks whether the jump/slide
		// control or the slide control is removed, and zero gravity removes neither.
		yield return new WaitForSeconds(_DeathanimationClip.length/2);
		mPlayGui._bGameover=true;
		if(Physics.gravity.y<0) 
			Destroy(mPlayGui.mJumpSlideObject.gameObject);
		if(Physics.gravity.y>0) 
			Destroy(mPlayGui.mSliseObject.gameObject);
		Destroy(mPlayGui.mFlipSideObject.gameObject);	
		Destroy(mPlayGui.mInvisiblePowerupObject.gameObject);
		Destroy(mPlayGui.mGuiTextObjectInvisiblePowerup.gameObject);
		Destroy(mPlayGui.mGuiTextObjectSlowMotion.gameObject);
		Destroy(mPlayGui.mSlowMotionPowerUpObject.gameObject);
		Destroy(mPlayGui.mCoinColectionBarObject.gameObject);
		Destroy(mPlayGui.mCoinColectionBarBackGroundObject.gameObject);
		mPlayGui._scoreText.enabled=false;
		mPlayGui._HighScoreText.enabled=false;
		Destroy(mPlayGui.mScoreTextureObject.gameObject);
		Destroy(mPlayGui.mHighScoreTextureObject.gameObject);
	}
}
