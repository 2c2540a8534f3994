/*
 * Loads the game's audio clips from Resources in Start and starts the main camera's music. Each
 * public method swaps a clip onto an AudioSource and restarts it. All player sounds share the
 * runner's source, so a new one cuts off the last, while coin sounds use the CoinDetector's source
 * and can overlap them. Start must run first, since every method uses objects it finds by name.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {
	AudioClip mGameover;
	AudioClip mJump;
	AudioClip mSlide;
	AudioClip mTeleport;
	AudioClip mGametunes;
	AudioClip mFall;
	AudioClip mCoinSound;
	GameObject mPlayer;
	GameObject mCoindetector;
	// Use this for initialization
	void Start () {
		mGameover=Resources.Load("SOUND/gameover",typeof(AudioClip))as AudioClip;
		mJump=Resources.Load("SOUND/jump",typeof(AudioClip))as AudioClip;
		mSlide=Resources.Load("SOUND/slide",typeof(AudioClip))as AudioClip;
		mTeleport=Resources.Load("SOUND/teleport",typeof(AudioClip))as AudioClip;
		mGametunes=Resources.Load("SOUND/flipside-final master",typeof(AudioClip))as AudioClip;
		mFall=Resources.Load("SOUND/fall",typeof(AudioClip))as AudioClip;
		mCoinSound=Resources.Load("SOUND/coin collection",typeof(AudioClip))as AudioClip;
		mPlayer=GameObject.Find("Runner");
		mCoindetector=GameObject.Find("CoinDetector");
		// The music plays on the main camera, apart from both effect sources.
		Camera.main.audio.clip=mGametunes;
		Camera.main.audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Jumpsound(){
		
		mPlayer.audio.clip=mJump;
		mPlayer.audio.Play();
	}
	public void PlayerDie(){
		
		mPlayer.audio.clip=mGameover;
		mPlayer.audio.Play();
	}
	public void Teleport(){
		mPlayer.audio.clip=mTeleport;
		mPlayer.audio.Play();
		
	}
	public void PlayerSlide(){
		
		mPlayer.audio.clip=mSlide;
		mPlayer.audio.Play();
	}
	public void PlayerFall(){
		
		mPlayer.audio.clip=mFall;
		mPlayer.audio.Play();
	}
	public void CoinSound(){
		
		mCoindetector.audio.clip=mCoinSound;
		mCoindetector.audio.Play();
	}
	
}
