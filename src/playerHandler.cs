/*
 * Moves the runner forward and rolls the camera each frame, and turns taps or keys into jumps,
 * slides and gravity flips. The sign of the global Physics.gravity is the shared state: below zero
 * the runner is upright and a right-side tap jumps, above zero it is inverted and the same tap
 * slides. Start must find the Runner, Main Camera and GameManager objects before Update runs.
 */
using UnityEngine;
using System.Collections;

public class playerHandler : MonoBehaviour {
	
	
	public float _speed;
	private GameObject player;
	public bool mbSliding = false;
	public AnimationClip _animationClip;
	
	public bool bplayerUp = true;
	public BoxCollider myCollider;
	private GameObject mCam;
	public GameObject[] _playerBase;
	private int i;
	private PlayerCollision mPlayerCollisioHandler;
	private GameObject mGameManager;
	private GamePlayGui mPlayGui;
	private Soundmanager mSoundmanager;
	public bool falldown = false;
	
	bool mAchievement;
	public bool mTuitorial = false;
	public CameraHandler mCamerahandler;
	
	
	
	
	// Use this for initialization
	void Start () 
	{
		// Physics.gravity is global, so it is set back to downward here in case a flipped value
		// remains.
		Physics.gravity = new Vector3(0, -9.81f, 0);
		Application.targetFrameRate = 60;
		player = GameObject.Find("Runner");
		mCam = GameObject.Find("Main Camera");
		player.animation["Run"].speed = 1.3f;
		mPlayerCollisioHandler = player.GetComponent("PlayerCollision") as PlayerCollision;
		myCollider = player.GetComponent<BoxCollider>();
		mGameManager = GameObject.Find("GameManager");
		mPlayGui = mGameManager.GetComponent("GamePlayGui") as GamePlayGui;
		mSoundmanager = mGameManager.GetComponent("Soundmanager") as Soundmanager;
		
	}
	
	// Update is called once per frame
	
	void Update () 
	{
		
		// Ends the run when the runner is over 1.5 units below or 4 above the camera; falldown
		// stops this firing twice, and a kinematic body stops falling.
		if ((mCam.transform.position.y - player.transform.position.y > 1.5f || player.transform.position.y - mCam.transform.position.y > 4) && !falldown)
		{
			mSoundmanager.PlayerFall();
			
			mPlayGui._bGameover = true;
			falldown = true;
			player.rigidbody.isKinematic = true;
					
			Destroy(mPlayGui.mPauseButton.gameObject);
			DestroyFlipJumpButton();
		}

		// Each stage advances only from the one before, so the roll must pass 90, then 180, then
		// sit between 359 and 360, then between 358 and 359.
		if(mCam.transform.eulerAngles.z > 90f && PlayerPrefs.GetInt("Achievement") == 0)
		{
			PlayerPrefs.SetInt("Achievement",1);
		}
		
		if(mCam.transform.eulerAngles.z > 180f && PlayerPrefs.GetInt("Achievement") == 1)
		{
			PlayerPrefs.SetInt("Achievement",2);
		}
		if(mCam.transform.eulerAngles.z > 359f)
		{
			if(mCam.transform.eulerAngles.z < 360f && PlayerPrefs.GetInt("Achievement") == 2)
			{
				PlayerPrefs.SetInt("Achievement",3);
			}
				
		}
		if(mCam.transform.eulerAngles.z > 358f)
		{
			if(mCam.transform.eulerAngles.z < 359f && PlayerPrefs.GetInt("Achievement") == 3)
			{
				PlayerPrefs.SetInt("Achievement",4);
			}
				
		}

			
		
		
		// During the tutorial nothing moves until the first accepted input clears the flag.
		if(!mTuitorial)
		{
			mCam.transform.RotateAround(mCam.transform.position, Vector3.forward, Time.deltaTime * 2f);
			// The target is always 10 units ahead, so the runner advances _speed units per second
			// along its forward axis.
			player.transform.position = Vector3.MoveTowards(player.transform.position, player.transform.position + player.transform.forward * 10, Time.deltaTime *_speed);
		}

		// Since && binds tighter than ||, Space alone suffices, while a click needs a fresh press
		// in the right quarter, e.g. x above 768 on a 1024-wide screen.
		if(Input.GetKeyDown(KeyCode.Space) || Input.mousePosition.x > ((Screen.width * 3)/4) && Input.GetMouseButtonDown(0))
		{
			if(!mPlayerCollisioHandler.mbExit)
			{
				// The cutoff is scaled from a 768-high layout: on a 1536-high screen only y below
				// 1000 counts.
				if (Input.mousePosition.y < 500 * Screen.height / 768)
				{
					if(mTuitorial)
					{
						mTuitorial = false;
						mCamerahandler.enabled = true;
					}
					
					
					// Upright, the tap jumps and sets speed to 4.5; inverted, it starts a slide
					// with the collider off until slideAnimation ends it.
					if(Physics.gravity.y < 0)
					{
						player.rigidbody.velocity = new Vector3(1f,5.5f,0f);
						player.animation.Stop("Run");
						player.animation.Stop("slide");
						mSoundmanager.Jumpsound();
						_speed = 4.5f;
					}
					else if(Physics.gravity.y > 0 && !mbSliding)
					{
						player.transform.animation.Play("slide");
						mbSliding = true;
						StartCoroutine(slideAnimation());
						myCollider.enabled = false;
						mSoundmanager.PlayerSlide();
					}
				}
				
			}
		}
		if(mPlayerCollisioHandler.mbExit)
		{
			// After exit the speed eases to 5 by 0.05 per frame, so from 4.5 it takes ten frames.
			_speed = Mathf.MoveTowards(_speed, 5f, 0.05f);
		}
		
		
		
		
	
		// The flip to inverted gravity clears bplayerUp only at the end of the frame in
		// waitFlipDown(), so the check below cannot undo the flip in the same frame.
		if(bplayerUp == true)
		{
			// Key release or a fresh left-quarter click flips gravity upward, lifts the runner to
			// the camera-change height and turns it upside down.
			if (Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow)||  Input.mousePosition.x < ((Screen.width )/4) && Input.GetMouseButtonDown(0))
			{
				if(!mPlayerCollisioHandler.mbExit)
				{ 
					if (Input.mousePosition.y < 500 * Screen.height / 768)
					{
						if(mTuitorial)
						{
							mTuitorial = false;
							mCamerahandler.enabled = true;
							player.animation.Play("Run");
						}
						
						mPlayGui.Slide();
						player.transform.position = new Vector3(player.transform.position.x, mPlayerCollisioHandler.mCameraChangeHeight, player.transform.position.z);
						player.transform.eulerAngles = new Vector3(180f,-90,0f);
						Physics.gravity = new Vector3(0f, 9.81f, 0f);
						StartCoroutine(waitFlipDown());
					}
					
				}
			}
		}
		
		if(bplayerUp == false)
		{
			// The same input while inverted clears any slide and restores the upright pose and
			// downward gravity.
			if (Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow)|| Input.mousePosition.x < ((Screen.width )/4) && Input.GetMouseButtonDown(0))
			{   
				if(!mPlayerCollisioHandler.mbExit)
				{
					if (Input.mousePosition.y < 500 * Screen.height / 768)
					{
						if(mTuitorial)
						{
							mTuitorial = false;
							mCamerahandler.enabled = true;
							player.animation.Play("Run");
						}
						mPlayGui.Jump();
						player.animation.Stop("slide");
						player.transform.animation.Play("Run");
						myCollider.enabled = true;
						mbSliding = false;
						player.transform.position = new Vector3(player.transform.position.x, mPlayerCollisioHandler.mCameraChangeHeight, player.transform.position.z);
						player.transform.eulerAngles = new Vector3(0f,90,0f);
						Physics.gravity = new Vector3(0f, -9.81f, 0f);
						bplayerUp = true;
						
						
					}
				}
			}
		}	
			
		
		
		
		// Expects at least twenty pieces; one more than 30 units behind the runner is hidden and
		// moved 720 ahead and 20 up.
		for (i = 0; i < 20; i++)
		{
			if(player.transform.position.x > _playerBase[i].transform.position.x + 30f)
			{
				
				_playerBase[i].SetActive(false);
				_playerBase[i].transform.position = new Vector3(_playerBase[i].transform.position.x+ 720f, _playerBase[i].transform.position.y + 20 , _playerBase[i].transform.position.z);
				
			}
		}
	
	}
	IEnumerator waitFlipDown()
	{
		yield return new WaitForEndOfFrame();
		bplayerUp = false;
	}
	IEnumerator slideAnimation()
	{	
		
		yield return new WaitForSeconds(_animationClip.length);
		// The slide ends only if gravity is still inverted and no collision is flagged; otherwise
		// the collider stays off.
		if(Physics.gravity.y > 0  && !mPlayerCollisioHandler.mCollision)
		{
			myCollider.enabled = true;
			player.animation.Stop("slide");
			player.transform.animation.Play("Run");
			mbSliding = false;
		}
		
		
	}
	
	/// <summary>
	/// Restores the upright state the same way a manual flip back does, adding a teleport sound but
	/// no GUI Jump call.
	/// </summary>
	public void powerUps()
	{
	
		player.animation.Stop("slide");
		player.transform.animation.Play("Run");
		myCollider.enabled = true;
		mbSliding = false;		
		Physics.gravity = new Vector3(0f, -9.81f, 0f);
		player.transform.position = new Vector3(player.transform.position.x, mPlayerCollisioHandler.mCameraChangeHeight, player.transform.position.z);
		player.transform.eulerAngles = new Vector3(0f,90,0f);
		mSoundmanager.Teleport();
		bplayerUp = true;
						
	}
	public void DestroyFlipJumpButton()
	{	
		// The gravity sign at the fall decides which action button goes; the rest of the play HUD
		// is removed either way.
		if(Physics.gravity.y  < 0)
		{
			
			Destroy(mPlayGui.mJumpSlideObject.gameObject);
			
		}
		if(Physics.gravity.y  > 0)
		{
			
			Destroy(mPlayGui.mSliseObject.gameObject);	
			
		}
		Destroy(mPlayGui.mFlipSideObject.gameObject);
		Destroy(mPlayGui.mInvisiblePowerupObject.gameObject);
		Destroy(mPlayGui.mGuiTextObjectInvisiblePowerup.gameObject);
		Destroy(mPlayGui.mGuiTextObjectSlowMotion.gameObject);
		Destroy(mPlayGui.mSlowMotionPowerUpObject.gameObject);
		
		Destroy(mPlayGui.mCoinColectionBarObject.gameObject);
		Destroy(mPlayGui.mCoinColectionBarBackGroundObject.gameObject);
		
		
		mPlayGui._scoreText.enabled = false;
		Destroy(mPlayGui.mScoreTextureObject.gameObject);
		mPlayGui._HighScoreText.enabled = false;
		Destroy(mPlayGui.mHighScoreTextureObject.gameObject);					
	}
}
