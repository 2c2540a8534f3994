/*
 * Runs the invisibility power-up. When _InvisiblepowerUp is set, Update turns off player input,
 * speeds up the camera and run animation, spawns the halo and enters automatic running. For 120
 * units past f_CurrentPosition the runner is pushed forward while the camera rolls. Beyond that
 * the shield spheres flash and control returns once, and at 140 units the halo is removed.
 */
using UnityEngine;

public class PowerUps : MonoBehaviour {
	public bool _AutometicRunning;
	public playerHandler _playerHandler;
	public CameraHandler _CameraHandler;
	public PlayerCollision _playerCollision;
	public ObstacleHandler mObstacleHandler;
	GameObject _heloPrefab;
	public GameObject _heloObject;
	public bool _InvisiblepowerUp;
	public bool _InvisiblePowerOn;
	public GameObject _player;
	public GamePlayGui mplayGui;
	float mFlashTime;
	GameObject[] _transparentObject=new GameObject[2];
	public Material[] _transparentMaterial ;
	GameObject[] mCubeJump=new GameObject[18];
	int mMaterialIndex,j;
	public float f_CurrentPosition;
	public bool mReset;
	// Use this for initialization
	void Start () {
		_heloPrefab=Resources.Load("halo",typeof(GameObject))as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		// _InvisiblePowerOn limits this setup to one pass until the power-up is cleared below.
		if(_InvisiblepowerUp && !_InvisiblePowerOn){
			_CameraHandler._followingSpeed=3;
			_AutometicRunning=true;
			_playerHandler.enabled=false;
			_player.animation["Run"].speed=1.5f;
			_heloObject=Instantiate(_heloPrefab,_heloPrefab.transform.position,_heloPrefab.transform.rotation)as GameObject;
			_InvisiblePowerOn=true;
			_transparentObject[0]=GameObject.Find("shieldSphereInner1");
			_transparentObject[1]=GameObject.Find("shieldSphereInner2");
		}
		if(_AutometicRunning){
			if(_player.transform.position.x-f_CurrentPosition<120){
			Camera.main.transform.RotateAround(Camera.main.transform.position,Vector3.forward,Time.deltaTime*2);
			// The target lies 10 units ahead, so the step cap of 18*deltaTime sets the speed at 18
			// units per second.
			_player.transform.position=Vector3.MoveTowards(_player.transform.position,_player.transform.position+_player.transform.forward*10,Time.deltaTime*18);
			}
			_heloObject.transform.position=_player.transform.position+(_player.transform.up)*0.8f;
			mFlashTime+=Time.deltaTime;
			// Past 120 units, the shield spheres flash every 0.1 s. mMaterialIndex increments before
			// use, so only materials 1 and 2 alternate, and at least three entries are needed.
			if(mFlashTime>0.1f){
		if(_player.transform.position.x-f_CurrentPosition>120){
		mMaterialIndex++;
		_transparentObject[0].renderer.material=_transparentMaterial[mMaterialIndex];
		_transparentObject[1].renderer.material=_transparentMaterial[mMaterialIndex];
		if(mMaterialIndex==2)
		mMaterialIndex=0;
		mFlashTime=0;
		
		if(_player.transform.position.x-f_CurrentPosition>140){
			Destroy(_heloObject);
			_AutometicRunning=false;
		}
				// Runs on the first flash past 120 units, after which mReset blocks it. Clearing
				// _InvisiblepowerUp stops the setup above from repeating.
				if(mReset==false){
				mplayGui.mPauseButton=Instantiate(mplayGui._Pause,mplayGui._Pause.transform.position,mplayGui._Pause.transform.rotation)as GUITexture;
				_playerHandler.enabled=true;
				_playerHandler._speed=6;
				_CameraHandler._followingSpeed=1;
						_player.animation["Run"].speed=1.1f;
				 _InvisiblePowerOn=false;
				_InvisiblepowerUp=false;
					mReset=true;		
				}
			}
			}
			
		}
	}
	public void DissableHiddenObject(){
		// Deactivates slots 9 through 17 of the 18-slot mCubeJump array.
		for (int i=9;i<mCubeJump.Length ;i++ ){
			
			mCubeJump[i].SetActive(false);
			
		}
	
	}
	
}
