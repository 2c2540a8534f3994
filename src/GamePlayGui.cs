/*
 * Runs the in-game HUD and overlay menus of the runner. It clones on-screen buttons from Resources
 * prefabs laid out on a 1024×768 reference grid, computes the score from the player's x position
 * each frame, and polls mouse and key input in Update to drive pause, resume, restart, revive,
 * main menu, power-up and shop actions. Pause and game over follow the same pattern: a trigger
 * builds popup clones, a flag slides them toward screen center with MoveTowards, and
 * Time.timeScale drops to 0 once they arrive. Coin balance, power-up lives and high score live in
 * PlayerPrefs and are mirrored in fields, so each change writes the preference and reads it back.
 * Revive and restart go through the waitTillLoad coroutine, and in-app coin purchases come back
 * later through UpdateReceivedStatus.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs a main camera carrying GUILayer and CameraHandler and a scene object named Runner. The
/// public PlayerCollision, PowerUps, Tuitorial, GUIText and GUIStyle fields must be assigned before
/// Start runs, because Start, Update and OnGUI use them without null checks.
/// </summary>
public class GamePlayGui : MonoBehaviour
{

    #region Variable Declaration
    /// <summary>
    /// Prefab asset loaded in Start. Every pause button clone is made from it, both the first one
    /// and those re-created in Resume and waitTillLoad.
    /// </summary>
    public GUITexture _Pause;
    /// <summary>
    /// Example: on a 2048-pixel-wide screen the ratio is 2.0, so a reference inset x of 445 becomes
    /// 890 pixels.
    /// </summary>
    private float mWidthRatio;	// Ratio's are used to set the position of
    private float mHeightRatio;	// GUI depending on the screen resolution
    private GUILayer mGuiLayer;	// Used to get GUI layers of Texture
    private bool mbGUISelected;	// Used to change alpfa value when GUI is pressed/selected	
    private bool mbChangeAlpha;	// Used to change alpfa value when GUI is pressed/selected
    /// <summary>
    /// Update handles this flag once and clears it in the same pass. Setting it true again rebuilds
    /// the whole game-over popup, and the shop back button relies on that.
    /// </summary>
    public bool _bGameover;	// if player gets collides we call gameover and show gameover popup
    private GUITexture mSelectedTexture; // Used to get selected GUI
    /// <summary>
    /// Five slots, one per owned invisibility life. The slot index is the life number counted from
    /// 0, and FillTexture writes this array and fillTextureObject together.
    /// </summary>
    private GUITexture[] fillTexture = new GUITexture[5];   //Used to Change Texture.	
    /// <summary>
    /// Clones shown in the shop. They are destroyed on leaving the shop by walking from
    /// mInvisibleLife - 1 down to 0.
    /// </summary>
    private GUITexture[] fillTextureObject = new GUITexture[5];
    /// <summary>
    /// The slow-motion counterpart of fillTexture, filled by SlowMotionFillTexture at the same five
    /// indices.
    /// </summary>
    private GUITexture[] SlowMotionfillTexture = new GUITexture[5];
    /// <summary>
    /// Clones destroyed on leaving the shop by walking from mSlowMotionLife - 1 down to 0.
    /// </summary>
    private GUITexture[] SlowMotionfillTextureObject = new GUITexture[5];
    public GUITexture mPauseButton = null;  //Used to Create pause Button
    private GUITexture mMenuButton;		// Menu Bar 
    private GUITexture mRestartButton;	// Restart Button
    private GUITexture mResumeButton;	// Resume Button
    private GUITexture mJumpSlise = null;	// Jump Slide Button 
    private GUITexture mSlise = null;		// Slide Button
    private GUITexture mFlipSide = null;	// Flip side Button
    /// <summary>
    /// Recomputed from the player position at the start of every Update, so a value written here
    /// from elsewhere lasts only until the next frame.
    /// </summary>
    public int Score = 0;	// Set default score
    /// <summary>
    /// Subtracted from the distance-based score every frame, so raising it lowers the displayed
    /// score by the same amount.
    /// </summary>
    public int ScoreForMultiplyier;   //Counts Score after multiplyier
    private int mHighScore;	// Used to Get High Score
    /// <summary>
    /// Multiplies the distance term of the score, and OnGUI shows it as a label such as "2X".
    /// </summary>
    public int mScoreMultiplayer = 1;	//To Get New Score Multiplayer
    private GUITexture mScoreTexture;		// Score Text
    public GUITexture mScoreTextureObject = null;	// Score Text Object
    private GUITexture mHighScoreTexture;	// High Score Text
    public GUITexture mHighScoreTextureObject = null;	// High Score Text Object
    private GUITexture mPausePopupbackGround;	// Pause popup background
    private GUITexture mgameoverPopupbackGround;	// GameOver popup background
    private GUITexture mResumePopup;	// Resume popup requested from pause popup
    private GUITexture mRestartPopup;	// Restart popup requested from pause, gameover popup
    private GUITexture mMenuPopup;		// Menu popup requested from pause, gameover popup
    private GUITexture mPausePopup;	// Pause popup object from pause pause background
    public GUITexture mJumpSlideObject;		// Jump Slide object from jump slide GUI
    public GUITexture mSliseObject;		// Slide object from jump Slide GUI
    public GUITexture mFlipSideObject;		// Flip side object from flip side GUI
    private GUITexture mgameoverPopupbackGroundObject;		// Gameover popup object from popup backGround

    private GUITexture mInvisiblePowerup;	// Invisibale Power up Game play
    public GUITexture mInvisiblePowerupObject;	// Invisibale Power up Game play object

    private GUITexture mSlowMotionPowerUp;	// SlowMotion Power up Game play
    public GUITexture mSlowMotionPowerUpObject;	// SlowMotion PowerUp Game play object
    private GUITexture mCoinColectionBarBackGround;	// Coin Collection bar Background
    public GUITexture mCoinColectionBarBackGroundObject;	// Coin Collection bar Background object
    private GUITexture mCoinColectionBar;	// Coin Collection bar 
    public GUITexture mCoinColectionBarObject;	// Coin Collection bar  object
    /// <summary>
    /// Bar height in reference pixels. Start uses it for the prefab inset and OnGUI draws it
    /// negated, so a value of 0 gives an empty bar.
    /// </summary>
    public float mCoinColectionBarLength;	// Coin Collection bar length 
    public Texture _ScoreMultiplayerBar;	// Score Multiplayer Bar
    private GUITexture mRevive;	// Revive button
    private GUITexture mReviveObject;	// Revive Button object

    /// <summary>
    /// Set when the game-over popup is built. The revive and shop-popup buttons respond only while
    /// it is true, and each clears it, so each popup accepts only one of those presses.
    /// </summary>
    private bool mReviveEvent;	// revive event if pressed revive button
    public GUIText _scoreText;	// updatescore text
    public GUIText _HighScoreText;	// Update score text
    public PlayerCollision mPlayerCollision;
    /// <summary>
    /// Read by waitTillLoad only after its delay: true revives in place, false reloads the Runner
    /// scene.
    /// </summary>
    public bool _RebirthPowerUp;	// For activating rebirth Powerup 
    private int mNumberOfCoins;	// number of coins collected
    /// <summary>
    /// Cost of the next revive, set to 100 × 2^mRebirthCount: 100, then 200, then 400.
    /// </summary>
    private int mcoinRequired;	// required coin to revive
    public PowerUps _PowerUps;
    /// <summary>
    /// Incremented on each paid revive. It is not stored in PlayerPrefs, so a scene reload starts
    /// it at 0 again.
    /// </summary>
    private int mRebirthCount;	// number of player rebirth
    /// <summary>
    /// Mirror of the "SlowMotionlifeleft" preference, read in Start and written back after each use
    /// or purchase.
    /// </summary>
    private int mSlowMotionLife = 0;	// slowmotion lives
    private GUITexture mShopBg;		// Shop Background
    private GUITexture mShopBgObject;	// Shop background Object
    private GUITexture mBuycoins;	// Shop Buycoins
    private GUITexture mBuycoinsObject;	// Shop Buycoins Object
    private GUITexture mBuypowerup;	// Shop BuyerPowerup
    private GUITexture mBuypowerupObject;	// Shop BuyerPowerup Object
    private GUITexture mDoller1;	// Shop Doller 1
    private GUITexture mDoller1Object;	// Shop Doller 1 Object
    private GUITexture mDoller2;	// Shop Doller 2
    private GUITexture mDoller2Object;	// Shop Doller 2 Object
    private GUITexture mDoller3;	// Shop Doller 3
    private GUITexture mDoller3Object;	// Shop Doller 3 Object
    private GUITexture mDoller6;	// Shop Doller 6
    private GUITexture mDoller6Object;	// Shop Doller 6 Object
    private GUITexture mFullPowerUp;	// Shop FullpowerUp
    private GUITexture mFullpowerUpObject;	// Shop FullpowerUp Object
    private GUITexture mInvisibility;	// Shop Invisibility
    private GUITexture mInvisibilityObject;	// Invisibility
    private GUITexture mShopBackButton;	// Shopback Button
    private GUITexture mShopBackButtonObject;	// shop back button object
    private GUITexture mShopBackButtonObjectFromPause;	// Back button object of the shop opened from pause
    private GUITexture mShopButton;	// Shop button
    private GUITexture mShopButtonObject;	// Shop button object
    private GUITexture mShopPopupButton;	// Shop Popup button 
    private GUITexture mShopPopupButtonObject;	// Shop Popup Button Object
    private GUITexture mBuyFor500Coins;	// Buy For 500 coins
    private GUITexture mBuyFor500CoinsObject;	// Buy For 500 coins object
    private GUIText mGuiText;	// guiText
    private GUIText mGuiTextObject;	// guiTextObject
    private GUIText mGuiTextTotalRun;	// After gameover you get highscore
    private GUIText mNunberOfCoin;	// How many coin you have collected
    private GUIText mNunberOfCoinObject;	// How much coin you have got total
    private GUIText mNunberOfCoinReceived;	// recived coin on gameover
    private GUIText mGuiTextInvisiblePowerup;	// Invisibility Power up Text
    public GUIText mGuiTextObjectInvisiblePowerup;	// Invisibility Power up Text Object
    public GUIText mGuiTextObjectSlowMotion;	// SlowDown Power up Text Object
    private GUIText mCoinRequiredForRevive;	// Coin required for revive
    private GUIText mCoinRequiredForReviveObject;	// Coin required for revive text
    private GUITexture mCoins;		// Coin gui
    private GUITexture mCoinsObject;	// Coin gui object
    public Material mat;			// Collected Coin Material
    public bool mInvisiblePowerUpFromEndPoint;	// Is InvisivilityPowerUp Reaches it's end Point	
    /// <summary>
    /// Scaled seconds since the score text was last refreshed.
    /// </summary>
    private float delay = 0;	//Delay
    private GUITexture loading; //Loads Game On Playing...
    private GUIStyle mStyle; // Style loaded according to screen height width
    public GUIStyle mStyle1; //Styles of scorefor x1
    public GUIStyle mStyle2; //Styles of scorefor x2
    private GUIStyle mStyleScoreMultiplayer; //Styles of Score for Multiplayer
    public GUIStyle mStyle1ScoreMultiplayer; //Styles of scorefor x1 at Multiplayer
    public GUIStyle mStyle2ScoreMultiplayer; //Styles of scorefor x2 at Multiplayer
    /// <summary>
    /// Static, so it is shared by every instance and survives scene loads, but Start overwrites it
    /// from the "lifeleft" preference anyway.
    /// </summary>
    private static int mInvisibleLife = 0;	// For Invisible life
    /// <summary>
    /// Current time scale during the ramp back out of slow motion. It restarts at 0.6 on each
    /// activation and climbs to 1.0.
    /// </summary>
    private float mResetSlowMotionValue = 0.6f;
    /// <summary>
    /// When true, the next Update refreshes the score text regardless of the one-second throttle.
    /// </summary>
    public bool mupdateScore;	//Toupdate score time to time
    private int mDisplayScoreX = 0;		//toplacescore As in Ipad 
    /// <summary>
    /// Vertical HUD offset in reference pixels, chosen in Start from the "RemoveAdd" preference.
    /// </summary>
    private int mpauseScoreHeight = 0;	//PosionofScoreAccoridingToAdd

    /// <summary>
    /// Scaled seconds since slow motion was activated. Because it uses Time.deltaTime, it stops
    /// counting while time is frozen.
    /// </summary>
    private float delaySlowMotionPowerup = 0.0f;	// Delay for SlowMotion
    private bool bSlowMotionPowerUp = false;	// For SlowMotion PowerUp
    public GUIText _BestScoreText;	//Best Score Text In menu after game Over

    private GUITexture mSlowMotionShop;	// Slowing Power up
    private GUITexture mSlowMotionShopObject;	// Slowing Power Up Objects
    private GUITexture mBuyFor500CoinsSlowPowerup;	//Coins For buying 500 for SlowMotion Power up
    private GUITexture mBuyFor500CoinsObjectSlowPowerup;	
    public Tuitorial mTuitorial;
    private GameObject mPlayer;	// Main Player reference
    private playerHandler mPlayerhandler;	// Player Script reference
    private CameraHandler mCamerahandler;	// Player Camera Script reference
    /// <summary>
    /// True only while the game-over popup is sliding in. It is cleared when the popup arrives.
    /// </summary>
    private bool popup;	// if popup is active
    /// <summary>
    /// True only while the pause popup is sliding in. It is cleared when the popup arrives and time
    /// freezes.
    /// </summary>
    private bool pause;	// if pause is pressed
    /// <summary>
    /// Copy of the dimmed texture's color. ResetAlpha and Update write it back with alpha 0.5 to
    /// undo the dimming.
    /// </summary>
    private Color mSelectedColor;	// change alpha value of GUI	
    /// <summary>
    /// Set by OnApplicationPause and consumed by the pause branch of the next Update, which clears
    /// it.
    /// </summary>
    private bool mOnApplicationPause = false;	// Once called onapplicationpause function on android and iphone device
    #endregion

    #region Start	
    /// <summary>
    /// The layout insets are set on the loaded prefab assets themselves before cloning. Every later
    /// clone of the same prefab therefore gets the same scaled placement without repeating the
    /// math.
    /// </summary>
    void Start()
    {
        /* Setting position of SCore Text According to Ipad*/
        _scoreText.fontSize = 31 * Screen.width / 1024;
        // Font sizes use integer arithmetic and truncate. For example, at 800 pixels wide, 31 ×
        // 800 / 1024 = 24800 / 1024 = 24.
        _HighScoreText.fontSize = 31 * Screen.width / 1024;
        _BestScoreText.fontSize = 25 * Screen.width / 1024;

        // Position Of Text Best Score MenuScreen
        if (PlayerPrefs.GetInt("RemoveAdd") == 1)
        {
            // With -40, pause and high-score insets use y = 245 + 40 = 285 and the OnGUI labels
            // use 81 - 40 = 41. Both move up, because pixelInset y grows upward while GUI y grows
            // downward.
            mpauseScoreHeight = -40;
        }
        else
        {
            // With 45, the same insets drop to 245 - 45 = 200 and the labels to 81 + 45 = 126.
            // Both move down by 45 reference pixels.
            mpauseScoreHeight = 45;
        }

        // Forces the score text to be written on the very first Update.
        mupdateScore = true;
        // Used by every hit test in Update and changeAlpha. It needs a GUILayer on the main
        // camera.
        mGuiLayer = Camera.main.GetComponent<GUILayer>();	// For Checking GUI Layer
        // This assigns a reference, not a copy, because GUIStyle is a class. The text color set at
        // the end of Start therefore also changes mStyle1.
        mStyle = mStyle1;
        mStyleScoreMultiplayer = mStyle1ScoreMultiplayer;

        /*
        * Creation of "GUiTExture" 
        * PreFab called and is instantiated into position
        */
        mWidthRatio = Screen.width / 1024f;	// Ratio of resolution
        // Vertical ratio against 768. For example, a 1536-pixel-tall screen gives 2.0.
        mHeightRatio = Screen.height / 768f;
        _Pause = Resources.Load("GUITEXTUREPREFAB/pause", typeof(GUITexture)) as GUITexture;
        // This inset stays on the prefab asset, so the pause buttons re-created in Resume and
        // waitTillLoad land in the same spot.
        _Pause.pixelInset = new Rect(445 * mWidthRatio, (245 - mpauseScoreHeight) * mHeightRatio, 70 * mWidthRatio, 70 * mHeightRatio);
        // Pause is triggered by hitting this clone, and the power-up buttons also require it to
        // exist.
        mPauseButton = Object.Instantiate(_Pause, _Pause.transform.position, _Pause.transform.rotation) as GUITexture;
        if (PlayerPrefs.GetInt("TUITORIALON") == 1)
        {
            // In tutorial mode the pause button is moved to the top center in viewport
            // coordinates.
            mPauseButton.transform.position = new Vector3(0.5f, 1.0f, 0);
        }

        // The popup backgrounds and buttons are only loaded here. They are cloned later by the
        // pause and game-over branches, which first overwrite some of these insets.
        mPausePopupbackGround = Resources.Load("GUITEXTUREPREFAB/pausePopup", typeof(GUITexture)) as GUITexture;
        mPausePopupbackGround.pixelInset = new Rect(-256 * mWidthRatio, -256 * mHeightRatio, 512 * mWidthRatio, 512 * mHeightRatio);
        mgameoverPopupbackGround = Resources.Load("GUITEXTUREPREFAB/GameoverMenu", typeof(GUITexture)) as GUITexture;
        mgameoverPopupbackGround.pixelInset = new Rect(-303 * mWidthRatio, -306 * mHeightRatio, 606 * mWidthRatio, 612 * mHeightRatio);
        mMenuButton = Resources.Load("GUITEXTUREPREFAB/MainMenu", typeof(GUITexture)) as GUITexture;
        mMenuButton.pixelInset = new Rect(60 * mWidthRatio, 20 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
        mRestartButton = Resources.Load("GUITEXTUREPREFAB/Restart", typeof(GUITexture)) as GUITexture;
        mRestartButton.pixelInset = new Rect(-180 * mWidthRatio, 20 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
        mResumeButton = Resources.Load("GUITEXTUREPREFAB/Resume", typeof(GUITexture)) as GUITexture;
        mResumeButton.pixelInset = new Rect(-60 * mWidthRatio, -100 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);

        mShopButton = Resources.Load("GUITEXTUREPREFAB/shop", typeof(GUITexture)) as GUITexture;
        mShopButton.pixelInset = new Rect(-60 * mWidthRatio, 20 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);

        mShopPopupButton = Resources.Load("GUITEXTUREPREFAB/shopPopup", typeof(GUITexture)) as GUITexture;
        mShopPopupButton.pixelInset = new Rect(-60 * mWidthRatio, -230 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);

        mJumpSlise = Resources.Load("GUITEXTUREPREFAB/jump_slide", typeof(GUITexture)) as GUITexture;
        mJumpSlise.pixelInset = new Rect(295 * mWidthRatio, -370 * mHeightRatio, 185 * mWidthRatio, 185 * mHeightRatio);
        // Only the jump-slide clone exists at first. mSliseObject stays unset until Slide runs.
        mJumpSlideObject = Object.Instantiate(mJumpSlise, mJumpSlise.transform.position, mJumpSlise.transform.rotation) as GUITexture;
        mFlipSide = Resources.Load("GUITEXTUREPREFAB/flipsise", typeof(GUITexture)) as GUITexture;
        mFlipSide.pixelInset = new Rect(-480 * mWidthRatio, -370 * mHeightRatio, 185 * mWidthRatio, 185 * mHeightRatio);
        mFlipSideObject = Object.Instantiate(mFlipSide, mFlipSide.transform.position, mFlipSide.transform.rotation) as GUITexture;
        mScoreTexture = Resources.Load("GUITEXTUREPREFAB/Score", typeof(GUITexture)) as GUITexture;
        mScoreTexture.pixelInset = new Rect(135 * mWidthRatio, 300 * mHeightRatio, 110 * mWidthRatio, 25 * mHeightRatio);
        mScoreTextureObject = Object.Instantiate(mScoreTexture, mScoreTexture.transform.position, mScoreTexture.transform.rotation) as GUITexture;
        mHighScoreTexture = Resources.Load("GUITEXTUREPREFAB/HighScore", typeof(GUITexture)) as GUITexture;
        mHighScoreTexture.pixelInset = new Rect(235 * mWidthRatio, (245 - mpauseScoreHeight) * mHeightRatio, 224 * mWidthRatio, 81 * mHeightRatio);
        mHighScoreTextureObject = Object.Instantiate(mHighScoreTexture, mHighScoreTexture.transform.position, mHighScoreTexture.transform.rotation) as GUITexture;
        // The player must be an active object named exactly Runner, since everything that follows
        // dereferences mPlayer.
        mPlayer = GameObject.Find("Runner");	// Get player By Name 
        mPlayerhandler = mPlayer.GetComponent("playerHandler") as playerHandler;	// Player Hander Script Attached
        mCamerahandler = Camera.main.GetComponent("CameraHandler") as CameraHandler;	// Camera Hander Script Attached	
        mInvisiblePowerup = Resources.Load("GUITEXTUREPREFAB/InvisiblePowerUp", typeof(GUITexture)) as GUITexture;
        mInvisiblePowerup.pixelInset = new Rect(-280 * mWidthRatio, -370 * mHeightRatio, 202 * mWidthRatio, 154 * mHeightRatio);
        mInvisiblePowerupObject = Object.Instantiate(mInvisiblePowerup, mInvisiblePowerup.transform.position, mInvisiblePowerup.transform.rotation) as GUITexture;
        mSlowMotionPowerUp = Resources.Load("GUITEXTUREPREFAB/SlowMotionPowerUp", typeof(GUITexture)) as GUITexture;
        mSlowMotionPowerUp.pixelInset = new Rect(100 * mWidthRatio, -370 * mHeightRatio, 202 * mWidthRatio, 154 * mHeightRatio);
        mSlowMotionPowerUpObject = Object.Instantiate(mSlowMotionPowerUp, mSlowMotionPowerUp.transform.position, mSlowMotionPowerUp.transform.rotation) as GUITexture;
        mCoinColectionBarBackGround = Resources.Load("GUITEXTUREPREFAB/CoinCollectionBarBackGround", typeof(GUITexture)) as GUITexture;
        mCoinColectionBarBackGround.pixelInset = new Rect(-512 * mWidthRatio, (25 - mpauseScoreHeight) * mHeightRatio, 341 * mWidthRatio, 301 * mHeightRatio);
        mCoinColectionBarBackGroundObject = Object.Instantiate(mCoinColectionBarBackGround, mCoinColectionBarBackGround.transform.position, mCoinColectionBarBackGround.transform.rotation) as GUITexture;
        mCoinColectionBar = Resources.Load("GUITEXTUREPREFAB/CoinCollectionBar", typeof(GUITexture)) as GUITexture;
        // The bar's inset height comes from mCoinColectionBarLength as it stands when Start runs.
        mCoinColectionBar.pixelInset = new Rect(-490 * mWidthRatio, (32 - mpauseScoreHeight) * mHeightRatio, 27 * mWidthRatio, mCoinColectionBarLength * mHeightRatio);
        mCoinColectionBarObject = Object.Instantiate(mCoinColectionBar, mCoinColectionBar.transform.position, mCoinColectionBar.transform.rotation) as GUITexture;
        // Example: with an offset of 45 the viewport y is 0.92 - 45/768 ≈ 0.861, and with -40 it
        // is about 0.972.
        _BestScoreText.transform.position = new Vector3(0.715f, 0.92f - mpauseScoreHeight / 768f, 0);

        
        /*PowerUp UI Creation Purchased item get from prefs */
        mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");	// Coin collected
        // "CoinPurchaged" holds the coin balance. Every spend or gain in this class writes it and
        // then reads it back into mNumberOfCoins.
        mInvisibleLife = PlayerPrefs.GetInt("lifeleft");	// Invisibility life collected
        mSlowMotionLife = PlayerPrefs.GetInt("SlowMotionlifeleft");	// SlowMotion life Collected
        mHighScore = PlayerPrefs.GetInt("HighScore");	//HighScore in preference
        mGuiTextInvisiblePowerup = Resources.Load("GUITEXTUREPREFAB/guitext", typeof(GUIText)) as GUIText;
        // The same guitext prefab is cloned twice, once for the invisibility counter and once for
        // the slow-motion counter, each at a fixed viewport position.
        mGuiTextObjectInvisiblePowerup = Object.Instantiate(mGuiTextInvisiblePowerup, mGuiTextInvisiblePowerup.transform.position, mGuiTextInvisiblePowerup.transform.rotation) as GUIText;
        mGuiTextObjectInvisiblePowerup.gameObject.transform.position = new Vector3(0.397f, 0.057f, 1.0f);
        mGuiTextObjectInvisiblePowerup.guiText.fontSize = 27 * Screen.width / 1024;
        mGuiTextObjectInvisiblePowerup.guiText.text = "" + mInvisibleLife;
        mGuiTextObjectSlowMotion = Object.Instantiate(mGuiTextInvisiblePowerup, mGuiTextInvisiblePowerup.transform.position, mGuiTextInvisiblePowerup.transform.rotation) as GUIText;
        mGuiTextObjectSlowMotion.gameObject.transform.position = new Vector3(0.765f, 0.057f, 1.0f);
        mGuiTextObjectSlowMotion.guiText.fontSize = 27 * Screen.width / 1024;
        mGuiTextObjectSlowMotion.guiText.text = "" + mSlowMotionLife;

        // Function Call outside External interface
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
        // The running layout shows the top banner. Pause and game over switch to the bottom
        // banner, and Resume and revive switch back.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, "", null);

        // Because mStyle shares its object with mStyle1, both render score labels in black from
        // here on.
        mStyle.normal.textColor = Color.black;
    }
    #endregion

    #region Update
    /// <summary>
    /// Runs every HUD state change by polling input. The blocks below are separate ifs checked in
    /// source order every frame. Many of them stop responding once their button clone is destroyed,
    /// because a destroyed Unity object compares equal to null.
    /// </summary>
    void Update()
    {
        #region "GUI Highlighter Change Alpha Value"
        /*
        * Highlighting GUI above while pressed as changing alpha value to visible
        */
        // If not GUI Selected
        if (mGuiLayer.HitTest(Input.mousePosition) && mGuiLayer.HitTest(Input.mousePosition).guiTexture && mbChangeAlpha == false)
        {
            // Dims whatever GUITexture is under the pointer, but only when no dimming is already
            // pending, and marks that dimming as needing a restore.
            changeAlpha();	// Change culr alpha
            mbChangeAlpha = true;	// Change alpha on
            mbGUISelected = false;	// Don't end alpha change.
        }

        /*
        * Resetting GUi GUI 's Alpha Value
        * This Is used when Player Press Gui and Drag Out of GUI
        */
        if (mGuiLayer.HitTest(Input.mousePosition) == null || Input.touchCount == 0) // While Press And Dragged out of GUI
        {
            // Runs when nothing is under the pointer or there are no touches. It restores the last
            // dimmed texture to alpha 0.5 once and re-arms the dimming check.
            if (mSelectedTexture != null && mbGUISelected == false && mbChangeAlpha == true)
            {
                mSelectedColor.a = 0.5f;	// Set default alpha value
                mSelectedTexture.color = mSelectedColor;
                mbGUISelected = true;
                mbChangeAlpha = false;
            }
        }
        #endregion

        // Calculating the score what ever you play
        Score = (int)(mPlayer.transform.position.x * 100 * mScoreMultiplayer) - 311 - ScoreForMultiplyier;

        // The score computed above is x × 100 × multiplier - 311 - ScoreForMultiplyier. For
        // example, x = 10 with multiplier 1 and nothing subtracted gives 1000 - 311 = 689.
        delay += Time.deltaTime;
        // Normally the text refreshes once a scaled second or when forced by mupdateScore. When
        // the screen width differs from the value tested here, it refreshes every frame.
        if (delay > 1f || mupdateScore || Screen.width != 960)
        {
            _scoreText.text = ":" + Score;
            // The high-score text shows whichever is larger, the stored high score or the current
            // score, without saving anything.
            if (Score < mHighScore)
            {
                _HighScoreText.text = ":" + mHighScore;
            }
            else
            {
                _HighScoreText.text = ":" + Score;
            }
            mupdateScore = false;
            delay = 0f;
        }
        #region 	Pause

        /*
        * This will pause the game by pressing the GUI or pressing "ESC" button on android
        * When Pause Is pressed 
        * Player is stops animation, Destroys Pause button On top of Screen, 
        * Stopes 2 script player and camera handler, 
        * Creation of PausePopupBackground and its button And
        * Position such buttons
        */
        if ((mPauseButton != null && Input.GetMouseButtonDown(0) && mPauseButton.HitTest(Input.mousePosition)) || (Input.GetKeyDown("escape") && mPauseButton != null && PlayerPrefs.GetInt("TUITORIALON") == 0) || mOnApplicationPause == true)
        {
            // Stops the run animation, disables both control scripts and makes the player
            // kinematic. Time.timeScale is left alone until the popup has finished sliding in.
            mPlayer.transform.animation.Stop("Run");
            pause = true;
            mCamerahandler.enabled = false;
            mPlayerhandler.enabled = false;
            mPlayer.rigidbody.isKinematic = true;
            // Removing the pause button stops this branch from firing again. It also blocks both
            // power-up buttons, since they require mPauseButton to exist.
            Destroy(mPauseButton.gameObject);
            // The prefab insets are set before cloning, so the pause popup buttons use this layout
            // and not the game-over one.
            mMenuButton.pixelInset = new Rect(90 * mWidthRatio, -150 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mRestartButton.pixelInset = new Rect(-210 * mWidthRatio, -150 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mResumeButton.pixelInset = new Rect(-60 * mWidthRatio, 0 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mShopButton.pixelInset = new Rect(-60 * mWidthRatio, -150 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mShopButtonObject = Object.Instantiate(mShopButton, mShopButton.transform.position, mShopButton.transform.rotation) as GUITexture;
            mMenuPopup = Object.Instantiate(mMenuButton, mMenuButton.transform.position, mMenuButton.transform.rotation) as GUITexture;
            mPausePopup = Object.Instantiate(mPausePopupbackGround, mPausePopupbackGround.transform.position, mPausePopupbackGround.transform.rotation) as GUITexture;
            mRestartPopup = Object.Instantiate(mRestartButton, mRestartButton.transform.position, mRestartButton.transform.rotation) as GUITexture;
            mResumePopup = Object.Instantiate(mResumeButton, mResumeButton.transform.position, mResumeButton.transform.rotation) as GUITexture;
            // Reports the stored high score, not the current run's score.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "" + PlayerPrefs.GetInt("HighScore"), null);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, "", null);
            // Clearing the flag makes a system pause trigger only one pause.
            mOnApplicationPause = false;

            ResetAlpha();	// Reset Gui Alpha 
        }

        /*
        * Position the button smoothly
        * When popup is active we set all pause and shop button through out screen
        * AFter MOving it is stopped.
        * It is repeated when player presses resume button
        */
        if (pause == true)
        {
            // MoveTowards advances at most 2 × deltaTime viewport units per frame. At time scale
            // 1, a distance of 1.0 takes about half a second. Popups head to center while HUD
            // elements head off-screen.
            mPausePopup.transform.position = Vector3.MoveTowards(mPausePopup.transform.position, new Vector3(0.5f, 0.5f, -1.0f), 2.0f * Time.deltaTime);
            mMenuPopup.transform.position = Vector3.MoveTowards(mMenuPopup.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 2.0f * Time.deltaTime);
            mRestartPopup.transform.position = Vector3.MoveTowards(mRestartPopup.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 2.0f * Time.deltaTime);
            mResumePopup.transform.position = Vector3.MoveTowards(mResumePopup.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 2.0f * Time.deltaTime);
            mShopButtonObject.transform.position = Vector3.MoveTowards(mShopButtonObject.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 2.0f * Time.deltaTime);
            mFlipSideObject.transform.position = Vector3.MoveTowards(mFlipSideObject.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            // The sign of gravity decides which of the jump-slide or slide clones is currently on
            // screen, so only that one is moved.
            if (Physics.gravity.y < 0)	// To check if reverse side is active form slide/jump
            {
                mJumpSlideObject.transform.position = Vector3.MoveTowards(mJumpSlideObject.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            }
            else
            {
                mSliseObject.transform.position = Vector3.MoveTowards(mSliseObject.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            }
            mGuiTextObjectInvisiblePowerup.transform.position = Vector3.MoveTowards(mGuiTextObjectInvisiblePowerup.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            mInvisiblePowerupObject.transform.position = Vector3.MoveTowards(mInvisiblePowerupObject.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            mGuiTextObjectSlowMotion.transform.position = Vector3.MoveTowards(mGuiTextObjectSlowMotion.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            mSlowMotionPowerUpObject.transform.position = Vector3.MoveTowards(mSlowMotionPowerUpObject.transform.position, new Vector3(0.5f, -1.0f, 0.0f), 2.0f * Time.deltaTime);
            mCoinColectionBarBackGroundObject.transform.position = Vector3.MoveTowards(mCoinColectionBarBackGroundObject.transform.position, new Vector3(-1.0f, 0.5f, 0.0f), 2.0f * Time.deltaTime);
            mCoinColectionBarObject.transform.position = Vector3.MoveTowards(mCoinColectionBarObject.transform.position, new Vector3(-1.0f, 0.5f, 0.0f), 2.0f * Time.deltaTime);
            // The high-score badge moves at twice the speed of the other elements.
            mHighScoreTextureObject.transform.position = Vector3.MoveTowards(mHighScoreTextureObject.transform.position, new Vector3(2.0f, 0.5f, 0.0f), 4.0f * Time.deltaTime);
            // The exact float comparisons work because MoveTowards returns the target itself once
            // it is within one step. Time is frozen only after arrival, since at time scale 0
            // deltaTime is 0 and nothing would move.
            if (mMenuPopup.transform.position.x == 0.5f)
            {
                if (mPausePopup.transform.position.y == 0.5f)
                {
                    if (mRestartPopup.transform.position.x == 0.5f)
                    {
                        if (mResumePopup.transform.position.x == 0.5f)
                        {
                            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads, "", null);
                            pause = false;
                            // With pause cleared, this slide block stops, and the frozen time
                            // scale holds the game until Resume, restart or menu.
                            Time.timeScale = 0;	// freez time after change function
                        }
                    }
                }
            }
        }
        #endregion

        #region 	Gameover
        /*
        * This will gameover the game when player collides with object
        * When gameover is true 
        * Stopes 2 script player and camera handler, 
        * Creation of GameoverPopupBackground and its button Like pause
        * Add revive and total coins on popup screen.
        * Position such buttons
        */
        if (_bGameover == true)
        {
            // Builds the game-over popup. Because _bGameover is cleared below, this runs once each
            // time the flag is raised.
            popup = true;
            mCamerahandler.enabled = false;
            mPlayerhandler.enabled = false;
            // Clears the collision script's mfall flag.
            mPlayerCollision.mfall = false;
            mRestartButton.pixelInset = new Rect(-230 * mWidthRatio, -230 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mMenuButton.pixelInset = new Rect(110 * mWidthRatio, -230 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            // The revive prefab is loaded fresh each time the game-over popup is built, then
            // placed with its own inset.
            mRevive = Resources.Load("GUITEXTUREPREFAB/Revive", typeof(GUITexture)) as GUITexture;
            mRevive.pixelInset = new Rect(-90 * mWidthRatio, -80 * mHeightRatio, 178 * mWidthRatio, 88 * mHeightRatio);
            mShopPopupButton.pixelInset = new Rect(-60 * mWidthRatio, -230 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mShopPopupButtonObject = Object.Instantiate(mShopPopupButton, mShopPopupButton.transform.position, mShopPopupButton.transform.rotation) as GUITexture;
            mGuiText = Resources.Load("GUITEXTUREPREFAB/guitext", typeof(GUIText)) as GUIText;
            mCoinRequiredForRevive = Resources.Load("GUITEXTUREPREFAB/ReviveText", typeof(GUIText)) as GUIText;
            mMenuPopup = Object.Instantiate(mMenuButton, mMenuButton.transform.position, mMenuButton.transform.rotation) as GUITexture;
            mgameoverPopupbackGroundObject = Object.Instantiate(mgameoverPopupbackGround, mgameoverPopupbackGround.transform.position, mgameoverPopupbackGround.transform.rotation) as GUITexture;
            mRestartPopup = Object.Instantiate(mRestartButton, mRestartButton.transform.position, mRestartButton.transform.rotation) as GUITexture;
            mReviveObject = Object.Instantiate(mRevive, mRevive.transform.position, mRevive.transform.rotation) as GUITexture;
            mGuiTextObject = Object.Instantiate(mGuiText, mGuiText.transform.position, mGuiText.transform.rotation) as GUIText;
            // Viewport positions: total coins (0.45, 0.84), coins this run (0.70, 0.84), run score
            // (0.50, 0.56) and revive cost (0.50, 0.425).
            mGuiTextObject.gameObject.transform.position = new Vector3(0.45f, 0.84f, 1.0f);
            mNunberOfCoinReceived = Object.Instantiate(mGuiText, mGuiText.transform.position, mGuiText.transform.rotation) as GUIText;
            mNunberOfCoinReceived.gameObject.transform.position = new Vector3(0.70f, 0.84f, 1.0f);
            mNunberOfCoinReceived.guiText.fontSize = 30 * Screen.width / 1024;
            mGuiTextTotalRun = Object.Instantiate(mGuiText, mGuiText.transform.position, mGuiText.transform.rotation) as GUIText;
            mGuiTextTotalRun.gameObject.transform.position = new Vector3(0.50f, 0.56f, 1.0f);

            mCoinRequiredForReviveObject = Object.Instantiate(mCoinRequiredForRevive, mCoinRequiredForRevive.transform.position, mCoinRequiredForRevive.transform.rotation) as GUIText;
            mCoinRequiredForReviveObject.transform.position = new Vector3(0.50f, 0.425f, 1.0f);
            mGuiTextObject.guiText.fontSize = 30 * Screen.width / 1024;
            mGuiTextTotalRun.guiText.fontSize = 30 * Screen.width / 1024;
            mCoinRequiredForReviveObject.fontSize = 20 * Screen.width / 1024;
            // The balance is read again because purchases or revives since Start may have changed
            // the preference.
            mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
            mGuiTextObject.guiText.text = "" + mNumberOfCoins;
            mNunberOfCoinReceived.guiText.text = "" + mPlayerCollision.mNumberOfCollectedCoins;
            // Only the preference is updated here. mHighScore itself changes on a revive in
            // waitTillLoad, or when the scene reloads.
            if (Score > mHighScore)
            {
                PlayerPrefs.SetInt("HighScore", Score);
            }

            // Clearing the flag here makes this block run once per raise. The slide-in below then
            // runs on the popup flag.
            _bGameover = false;
            mReviveEvent = true;

            // Example: a first revive costs 100 coins, a second 200 and a third 400, because
            // mRebirthCount doubles the price.
            mcoinRequired = (int)(Mathf.Pow(2, mRebirthCount) * 100);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, "", null);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score, "" + PlayerPrefs.GetInt("HighScore"), null);
            // Achievement values 1 to 3 send their identifier on every game over. Value 4 is
            // rewritten to 5 after sending, so that one is reported only once.
            if (PlayerPrefs.GetInt("Achievement") == 1)
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "vertigo", null);
            }
            if (PlayerPrefs.GetInt("Achievement") == 2)
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "flipside", null);
            }

            if (PlayerPrefs.GetInt("Achievement") == 3)
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "merrygoround", null);

            }
            if (PlayerPrefs.GetInt("Achievement") == 4)
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement, "masterrunner", null);
                PlayerPrefs.SetInt("Achievement", 5);
            }
        }

        /*
        * if popup is active it positions the movement of button smoothly
        * When popup is active we set all pause and shop button through out screen
        * After moving it is stopped.
        */
        if (popup == true && mgameoverPopupbackGroundObject != null)
        {
            // Slides the popup in. It is guarded by the background clone, so the block goes quiet
            // once the shop or a revive destroys it.
            mgameoverPopupbackGroundObject.transform.position = Vector3.MoveTowards(mgameoverPopupbackGroundObject.transform.position, new Vector3(0.5f, 0.5f, -1.0f), 2.0f * Time.deltaTime);
            mMenuPopup.transform.position = Vector3.MoveTowards(mMenuPopup.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 4.0f * Time.deltaTime);
            mRestartPopup.transform.position = Vector3.MoveTowards(mRestartPopup.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 4.0f * Time.deltaTime);
            // The revive button only slides in when the tutorial status is 0. Otherwise it stays
            // at its prefab position.
            if (mTuitorial.mTuitorialStatus == 0)
            {
                mReviveObject.transform.position = Vector3.MoveTowards(mReviveObject.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 4.0f * Time.deltaTime);
            }
            mShopPopupButtonObject.transform.position = Vector3.MoveTowards(mShopPopupButtonObject.transform.position, new Vector3(0.5f, 0.5f, 0.0f), 4.0f * Time.deltaTime);
            // Arrival is judged by the menu, background and restart clones only. The revive and
            // shop buttons are not waited for.
            if (mMenuPopup.transform.position.x == 0.5f)
            {
                if (mgameoverPopupbackGroundObject.transform.position.y == 0.5f)
                {
                    if (mRestartPopup.transform.position.x == 0.5f)
                    {
                        // The run score and revive cost are filled in only after arrival, just
                        // before time freezes.
                        mGuiTextTotalRun.guiText.text = "" + Score;
                        if (mTuitorial.mTuitorialStatus == 0)
                        {
                            mCoinRequiredForReviveObject.text = "" + mcoinRequired;
                        }
                        popup = false;
                        Time.timeScale = 0;	// freez time after change function
                        // The player is made kinematic again so physics stays still while the
                        // popup is up.
                        mPlayer.rigidbody.isKinematic = true;
                        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads, "", null);
                    }
                }
            }
        }
        #endregion

        #region 	Resume
        /*
        * For Resume Pause PopUp Menu
        * Change animation Stade
        * Activate 2 script player and camera handler, 
        * Set Time Scale 
        * Destroys all text. GUI
        * Change position of GUI On Screen
        * Add banners
        */
        if (mResumePopup != null && Input.GetMouseButtonDown(0) && mResumePopup.HitTest(Input.mousePosition))
        {
            // Resume restores the animation, both scripts and the physics.
            mPlayer.transform.animation.Play("Run");
            // Restores slow motion's starting scale of 0.6 if it is active, otherwise normal
            // speed.
            if (!bSlowMotionPowerUp)
            {
                Time.timeScale = 1.0f;
            }
            else
            {
                Time.timeScale = 0.6f;
            }
            mCamerahandler.enabled = true;
            mPlayerhandler.enabled = true;
            // Removes the pause popup clones. The HUD elements snap back to (0.5, 0.5), and their
            // pixelInsets give their real placement.
            Destroy(mMenuPopup.gameObject);
            Destroy(mPausePopup.gameObject);
            Destroy(mRestartPopup.gameObject);
            Destroy(mResumePopup.gameObject);
            Destroy(mShopButtonObject.gameObject);
            mFlipSideObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            if (Physics.gravity.y < 0)
            {
                mJumpSlideObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            }
            else
            {
                mSliseObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            }
            // These text positions match the ones used in Start.
            mGuiTextObjectInvisiblePowerup.transform.position = new Vector3(0.397f, 0.057f, 1.0f);
            mInvisiblePowerupObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mGuiTextObjectSlowMotion.gameObject.transform.position = new Vector3(0.765f, 0.057f, 1.0f);
            mSlowMotionPowerUpObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mCoinColectionBarBackGroundObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mCoinColectionBarObject.transform.position = new Vector3(0.5f, 0.5f, 1.0f);
            mHighScoreTextureObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mPlayer.rigidbody.isKinematic = false;
            // A new pause button clone re-enables pausing and the power-up buttons.
            mPauseButton = Object.Instantiate(_Pause, _Pause.transform.position, _Pause.transform.rotation) as GUITexture;
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, "", null);
            ResetAlpha();	// Reset Gui Alpha 
        }
        #endregion

        #region 	Restart
        /*
        * For ReStart Of Game And Reset all Score and does 
        * all functions of start to reload Game
        */
        if (mRestartPopup != null && Input.GetMouseButtonDown(0) && mRestartPopup.HitTest(Input.mousePosition))
        {
            // Time must run before the coroutine starts, because WaitForSeconds counts scaled time
            // and would never finish at time scale 0.
            Time.timeScale = 1.0f;
            StartCoroutine(waitTillLoad());
            // Clearing the flag after StartCoroutine still works, because waitTillLoad reads it
            // only after its 0.1 s wait. A restart therefore always reloads the scene.
            _RebirthPowerUp = false;
        }
        #endregion

        #region 	Back
        /*
        * For Back button On Gameover Popup 
        * Load MainMenuScene
        * Load Loading Texture Effect
        */
        if (mMenuPopup != null && Input.GetMouseButtonDown(0) && mMenuPopup.HitTest(Input.mousePosition))
        {
            // Gravity is a global setting that other code flips (see the gravity sign checks), so
            // it is set back to its default before leaving the scene.
            Physics.gravity = new Vector3(0, -9.81f, 0);
            Time.timeScale = 1.0f;
            Application.LoadLevel("MainMenuScene");
            loading = Resources.Load("MainMenuTexturePrefab/Loading", typeof(GUITexture)) as GUITexture;
            // The loading overlay is a screen-sized rectangle centered on the prefab's position.
            loading.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            Instantiate(loading, loading.transform.position, loading.transform.rotation);
        }
        #endregion

        #region    InvisiblePowerup
        /*
       * Used to Work Invisible PowerUP
       */
        if (mInvisiblePowerupObject != null && Input.GetMouseButtonDown(0) && mInvisiblePowerupObject.HitTest(Input.mousePosition) && !mPlayerCollision.mCollision && !_PowerUps._AutometicRunning && mInvisibleLife >= 1 && mInvisiblePowerUpFromEndPoint == false && mPauseButton != null && bSlowMotionPowerUp == false && PlayerPrefs.GetInt("TUITORIALON") == 0)
        {
            // Invisibility needs no collision, no automatic running, a life left, no active
            // power-up, a live pause button and the tutorial off. Destroying the pause button then
            // blocks pausing and any second power-up.
            Destroy(mPauseButton.gameObject);
            _PowerUps._InvisiblepowerUp = true;
            _PowerUps.f_CurrentPosition = mPlayer.transform.position.x;
            _PowerUps.mReset = false;
            // When gravity is positive, the handler's powerUps is called and the button switches
            // back to jump-slide through Jump.
            if (Physics.gravity.y > 0)
            {
                mPlayerhandler.powerUps();
                Jump();
            }
            // The life count drops by writing the preference and reading it back. For example, 3
            // lives become 2 and the counter shows "2".
            if (mInvisibleLife >= 1)
            {
                PlayerPrefs.SetInt("lifeleft", mInvisibleLife - 1);
                mInvisibleLife = PlayerPrefs.GetInt("lifeleft");
                mGuiTextObjectInvisiblePowerup.guiText.text = "" + mInvisibleLife;

            }
        }

        #endregion

        #region   SlowMotionPowerup
        /*
       * Used to Work Slow Motion PowerUP
       * Slows down time for 20 sec, then brings it back smoothly
       */
        if (mSlowMotionPowerUpObject != null && Input.GetMouseButtonDown(0) && mSlowMotionPowerUpObject.HitTest(Input.mousePosition) && !mPlayerCollision.mCollision && !_PowerUps._AutometicRunning && mSlowMotionLife >= 1 && mInvisiblePowerUpFromEndPoint == false && mPauseButton != null && bSlowMotionPowerUp == false && PlayerPrefs.GetInt("TUITORIALON") == 0)
        {
            // Slow motion has the same guards as invisibility. It sets the time scale to 0.6 and
            // resets the ramp value.
            Time.timeScale = 0.6f;
            mResetSlowMotionValue = 0.6f;
            bSlowMotionPowerUp = true;
            if (mSlowMotionLife >= 1)
            {
                PlayerPrefs.SetInt("SlowMotionlifeleft", mSlowMotionLife - 1);
                mSlowMotionLife = PlayerPrefs.GetInt("SlowMotionlifeleft");
                mGuiTextObjectSlowMotion.guiText.text = "" + mSlowMotionLife;

            }
        }

        // The timer counts scaled time. At 0.6, the 20 seconds take about 33 real seconds.
        if (bSlowMotionPowerUp == true)
        {
            delaySlowMotionPowerup += Time.deltaTime;
            // After 20 scaled seconds, the time scale ramps back toward 1 by 0.2 per scaled
            // second. From 0.6 that takes 2 scaled seconds.
            if (delaySlowMotionPowerup > 20)
            {
                // Equality is tested before the step, so the flag clears on the frame after the
                // value reaches exactly 1.0.
                if (mResetSlowMotionValue == 1.0f)
                {
                    bSlowMotionPowerUp = false;
                    delaySlowMotionPowerup = 0;
                }
                // MoveTowards lands exactly on 1.0, which lets the equality check above succeed.
                mResetSlowMotionValue = Mathf.MoveTowards(mResetSlowMotionValue, 1.0f, 0.2f * Time.deltaTime);
                Time.timeScale = mResetSlowMotionValue;
            }
        }
        #endregion

        #region 	Shop
        /*
        * Add All Shop Png and Position It.
        * Add Coins(Purchase) to Shop in both in popup and main menu
        */
        if (mShopButtonObject != null && Input.GetMouseButtonDown(0) && mShopButtonObject.HitTest(Input.mousePosition))
        {
            // This shop runs while time is frozen, so its coroutine waits for the end of the frame
            // instead of for seconds. The pause popup clones are removed right away.
            StartCoroutine(ShopPageFromPause());
            Destroy(mMenuPopup.gameObject);
            Destroy(mPausePopup.gameObject);
            Destroy(mRestartPopup.gameObject);
            Destroy(mResumePopup.gameObject);
            Destroy(mShopButtonObject.gameObject);
            ResetAlpha();	// Reset Gui Alpha 
        }

        // Revive works only while the game-over popup accepts input. mReviveEvent is cleared at
        // once, so repeated clicks do nothing.
        if (mReviveObject != null && Input.GetMouseButtonDown(0) && mReviveObject.HitTest(Input.mousePosition) && mReviveEvent == true)
        {
            // Time must run so the 0.1 s waits in ShopPage and waitTillLoad can elapse.
            Time.timeScale = 1.0f;
            mReviveEvent = false;	// Revive event finished	

            // Short of the cost, the shop opens instead of a revive.
            if (mNumberOfCoins < mcoinRequired)
            {
                StartCoroutine(ShopPage());
            }
            else
            {
                // Marks an in-place revive, pays the cost and raises the next cost. waitTillLoad
                // then does the actual revive.
                _RebirthPowerUp = true;

                if (mNumberOfCoins == 0)
                {
                    _RebirthPowerUp = false;
                }

                if (mNumberOfCoins >= mcoinRequired)
                {
                    mNumberOfCoins -= mcoinRequired;
                }
                // Example: 450 coins at a cost of 200 leave 250, and the next revive costs 400.
                mRebirthCount++;
                PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins);
                mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
                StartCoroutine(waitTillLoad());
            }
        }

        // The shop button on the game-over popup opens the same shop page as a failed revive and
        // uses up the popup's one action.
        if (mShopPopupButtonObject != null && Input.GetMouseButtonDown(0) && mShopPopupButtonObject.HitTest(Input.mousePosition) && mReviveEvent == true)
        {
            Time.timeScale = 1.0f;
            mReviveEvent = false;	// Revive event finished	
            StartCoroutine(ShopPage());
        }

        // && binds before ||, so this fires on a click on the back button, or on Escape while that
        // button exists.
        if (mShopBackButtonObject != null && Input.GetMouseButtonDown(0) && mShopBackButtonObject.HitTest(Input.mousePosition) || (mShopBackButtonObject != null && Input.GetKeyDown("escape")))
        {
            Destroy(mShopBgObject.gameObject);
            Destroy(mInvisibilityObject.gameObject);
            Destroy(mBuycoinsObject.gameObject);
            Destroy(mDoller1Object.gameObject);
            Destroy(mDoller2Object.gameObject);
            Destroy(mDoller3Object.gameObject);
            Destroy(mDoller6Object.gameObject);
            Destroy(mSlowMotionShopObject.gameObject);
            Destroy(mBuyFor500CoinsObjectSlowPowerup.gameObject);
            Destroy(mShopBackButtonObject.gameObject);
            Destroy(mShopBackButtonObject.gameObject);
            Destroy(mBuyFor500CoinsObject.gameObject);
            Destroy(mCoinsObject.gameObject);
            Destroy(mNunberOfCoinObject.gameObject);
            // Time runs again and _bGameover is raised, so the next Update rebuilds the game-over
            // popup. That rebuild recomputes the revive cost and sends the score and achievements
            // again.
            Time.timeScale = 1.0f;
            _bGameover = true;
            mReviveEvent = false;
            // One filled-slot clone exists per owned life, including any bought during this shop
            // visit, so the counts give the slots to remove.
            for (int i = mInvisibleLife - 1; i >= 0; i--)
            {
                Destroy(fillTextureObject[i].gameObject);
            }
            for (int i = mSlowMotionLife - 1; i >= 0; i--)
            {
                Destroy(SlowMotionfillTextureObject[i].gameObject);
            }
            ResetAlpha();	// Reset Gui Alpha 
        }

        if (mShopBackButtonObjectFromPause != null && Input.GetMouseButtonDown(0) && mShopBackButtonObjectFromPause.HitTest(Input.mousePosition) || (mShopBackButtonObjectFromPause != null && Input.GetKeyDown("escape")))
        {
            Destroy(mShopBackButtonObjectFromPause.gameObject);
            // This back button belongs to the shop opened from pause. DestroyShopPage removes the
            // rest of the page, and the fill slots are removed below.
            StartCoroutine(DestroyShopPage());
            // The pause popup is rebuilt and placed straight at center, with no slide and with the
            // pause flag still false. The time scale is not changed here.
            mMenuButton.pixelInset = new Rect(90 * mWidthRatio, -150 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mRestartButton.pixelInset = new Rect(-210 * mWidthRatio, -150 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mResumeButton.pixelInset = new Rect(-60 * mWidthRatio, -20 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mShopButton.pixelInset = new Rect(-60 * mWidthRatio, -150 * mHeightRatio, 119 * mWidthRatio, 115 * mHeightRatio);
            mShopButtonObject = Object.Instantiate(mShopButton, mShopButton.transform.position, mShopButton.transform.rotation) as GUITexture;
            mMenuPopup = Object.Instantiate(mMenuButton, mMenuButton.transform.position, mMenuButton.transform.rotation) as GUITexture;
            mPausePopup = Object.Instantiate(mPausePopupbackGround, mPausePopupbackGround.transform.position, mPausePopupbackGround.transform.rotation) as GUITexture;
            mRestartPopup = Object.Instantiate(mRestartButton, mRestartButton.transform.position, mRestartButton.transform.rotation) as GUITexture;
            mResumePopup = Object.Instantiate(mResumeButton, mResumeButton.transform.position, mResumeButton.transform.rotation) as GUITexture;
            mShopButtonObject.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mMenuPopup.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mPausePopup.transform.position = new Vector3(0.5f, 0.5f, -1.0f);
            mRestartPopup.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            mResumePopup.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
            // The invisibility counter is refreshed at font size 33 to show any lives bought in
            // the shop.
            mGuiTextObjectInvisiblePowerup.guiText.fontSize = 33 * Screen.width / 1024;
            mGuiTextObjectInvisiblePowerup.guiText.text = "" + mInvisibleLife;
            mGuiTextObjectSlowMotion.guiText.text = "" + mSlowMotionLife;
            for (int i = mInvisibleLife - 1; i >= 0; i--)
            {
                Destroy(fillTextureObject[i].gameObject);
            }
            for (int i = mSlowMotionLife - 1; i >= 0; i--)
            {
                Destroy(SlowMotionfillTextureObject[i].gameObject);
            }
            ResetAlpha();	// Reset Gui Alpha 

        }
        #endregion

        #region 	Conin Purchasing
        /* creates respected purchase */
        if (mDoller1Object != null && Input.GetMouseButtonDown(0) && mDoller1Object.HitTest(Input.mousePosition))
        {
            // Each price button sends a consumable purchase with an ID from "1" to "4".
            // UpdateReceivedStatus maps the same IDs to coin amounts when the result arrives.
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", UpdateReceivedStatus);	//  InAPPPURCHASE
        }
        if (mDoller2Object != null && Input.GetMouseButtonDown(0) && mDoller2Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", UpdateReceivedStatus); // InAPPPURCHASE 
        }
        if (mDoller3Object != null && Input.GetMouseButtonDown(0) && mDoller3Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", UpdateReceivedStatus); // InAPPPURCHASE 
        }
        if (mDoller6Object != null && Input.GetMouseButtonDown(0) && mDoller6Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", UpdateReceivedStatus); // InAPPPURCHASE 
        }
        #endregion

        #region 	Buy For 500 Coins
        /* Buy For 500 Coins Invisible Power up */
        if (mBuyFor500CoinsObject != null && Input.GetMouseButtonDown(0) && mBuyFor500CoinsObject.HitTest(Input.mousePosition) && mInvisibleLife <= 4 && mNumberOfCoins >= 500)
        {
            // The slot is filled before the count rises, so it lands at the next free index. For
            // example, 2 lives fill slot 2 and become 3, and 1200 coins become 700. The ≤ 4 check
            // caps lives at 5, matching the five slots.
            FillTexture(mInvisibleLife);
            mInvisibleLife++;
            PlayerPrefs.SetInt("lifeleft", mInvisibleLife);
            PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins - 500);
            mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
            mNunberOfCoinObject.guiText.text = "" + mNumberOfCoins;
        }

		/* Buy For 500 Coinn Slow Power up*/
        if (mBuyFor500CoinsObjectSlowPowerup != null && Input.GetMouseButtonDown(0) && mBuyFor500CoinsObjectSlowPowerup.HitTest(Input.mousePosition) && mSlowMotionLife <= 4 && mNumberOfCoins >= 500)
        {
            // Same flow for slow-motion lives, with the same 500-coin price and 5-life cap.
            SlowMotionFillTexture(mSlowMotionLife);
            mSlowMotionLife++;
            PlayerPrefs.SetInt("SlowMotionlifeleft", mSlowMotionLife);
            PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins - 500);
            mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
            mNunberOfCoinObject.guiText.text = "" + mNumberOfCoins;
        }
        #endregion
    }
    #endregion

    #region Gui changing
    /// <summary>
    /// Dims whatever GUI element is under the pointer to alpha 0.25 and remembers it so the dimming
    /// can be undone. The caller checks that a hit with a texture exists first.
    /// </summary>
    private void changeAlpha()
    {
        // HitTest is queried again at the same point. mSelectedColor is a struct copy, so the
        // alpha of 0.25 reaches the texture only through the write below.
        mSelectedTexture = mGuiLayer.HitTest(Input.mousePosition).guiTexture;
        mSelectedColor = mGuiLayer.HitTest(Input.mousePosition).guiTexture.color;
        mSelectedColor.a = 0.25f;
        mGuiLayer.HitTest(Input.mousePosition).guiTexture.color = mSelectedColor;
    }
    #endregion

    //Enumeretor Waiting After Restart: revives the player in place or reloads the game.    
    IEnumerator waitTillLoad()
    {
        // Waits 0.1 scaled seconds. Both callers set the time scale to 1 first so this wait can
        // finish.
        yield return new WaitForSeconds(0.1f);
        // In-place revive. It restores the player, physics, scripts and HUD without reloading the
        // scene.
        if (_RebirthPowerUp == true)
        {
            // The high score is saved and mirrored so the HUD compares against the new value
            // during the revived run.
            if (Score > mHighScore)
            {
                PlayerPrefs.SetInt("HighScore", Score);
                mHighScore = PlayerPrefs.GetInt("HighScore");
            }
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads, "", null);
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Top_Ads, "", null);

            // Set Player Position
            mPlayer.transform.position = new Vector3(mPlayerCollision._RestartPosition.x, mPlayerCollision._RestartPosition.y, 0);
            // The player returns to the restart position recorded by PlayerCollision, with z
            // forced to 0 and a fixed facing.
            mPlayer.transform.eulerAngles = new Vector3(0, 90, 0);
            mPlayer.animation["Run"].speed = 1.3f;
            // Gravity is reset in case the run ended with it flipped.
            Physics.gravity = new Vector3(0, -9.81f, 0);
            mPlayerhandler._speed = 6.0f;
            mInvisiblePowerUpFromEndPoint = false;

            popup = false;
            mCamerahandler.enabled = true;
            mPlayerhandler.enabled = true;
            mPlayer.rigidbody.isKinematic = false;
            mPlayer.transform.animation.Play("Run");
            mPlayerCollision.mbExit = false;
            mPlayerhandler.bplayerUp = true;
            /*
			* Destroy All Gui For Restart Game
			*/
            if (mPlayerCollision.mCollision == false && mPausePopup != null)
            {
                // Removes any pause popup clones that remain.
                Destroy(mMenuPopup.gameObject);
                Destroy(mPausePopup.gameObject);
                Destroy(mRestartPopup.gameObject);
                Destroy(mResumePopup.gameObject);
            }

            // After a collision or a fall, the game-over popup clones are removed. The menu clone
            // serves as the sign that they still exist.
            if (mPlayerCollision.mCollision == true || mPlayerhandler.falldown == true)
            {
                if (mMenuPopup != null)
                {
                    Destroy(mMenuPopup.gameObject);
                    Destroy(mgameoverPopupbackGroundObject.gameObject);
                    Destroy(mRestartPopup.gameObject);
                    Destroy(mGuiTextObject.gameObject);
                    Destroy(mReviveObject.gameObject);
                    Destroy(mGuiTextTotalRun.gameObject);
                    Destroy(mCoinRequiredForReviveObject.gameObject);
                    Destroy(mNunberOfCoinReceived.gameObject);
                    Destroy(mShopPopupButtonObject.gameObject);
                }
            }
            /*
			* Re Assign Texture back To Screen
			*/
            mPauseButton = Object.Instantiate(_Pause, _Pause.transform.position, _Pause.transform.rotation) as GUITexture;
            // The HUD is re-created from the prefabs, reusing the insets set in Start, or in Jump
            // for the jump-slide prefab.
            mJumpSlideObject = Object.Instantiate(mJumpSlise, mJumpSlise.transform.position, mJumpSlise.transform.rotation) as GUITexture;
            mFlipSideObject = Object.Instantiate(mFlipSide, mFlipSide.transform.position, mFlipSide.transform.rotation) as GUITexture;
            _scoreText.enabled = true;
            mScoreTextureObject = Object.Instantiate(mScoreTexture, mScoreTexture.transform.position, mScoreTexture.transform.rotation) as GUITexture;
            _HighScoreText.enabled = true;
            mHighScoreTextureObject = Object.Instantiate(mHighScoreTexture, mHighScoreTexture.transform.position, mHighScoreTexture.transform.rotation) as GUITexture;

            /*
			* Reactivate Collision if player collide with obstacals
			*/
            if (mPlayerCollision.mCollision == true)
            {
                // The obstacle that was hit is restored: its rigidbody is removed, its collider
                // re-enabled and its saved position put back.
                Destroy(mPlayerCollision.mCollidedObject.rigidbody);
                mPlayerCollision.mCollidedObjectCollider.collider.enabled = true;
                mPlayerCollision.mCollidedObject.transform.position = mPlayerCollision.mpos;
            }
            /*reset camera position*/
            Camera.main.transform.position = new Vector3(mPlayer.transform.position.x + 2.0f, Camera.main.transform.position.y, Camera.main.transform.position.z);
            // The camera moves to 2 units ahead of the player on x and takes the angle recorded by
            // PlayerCollision.
            Camera.main.transform.eulerAngles = mPlayerCollision._CameraAngle;
            mPlayerCollision.mCollision = false;
            mPlayer.rigidbody.isKinematic = false;
            mPlayerhandler.falldown = false;
            mPlayerhandler.myCollider.enabled = true;
            mPlayer.animation.Stop("slide");
            mPlayerhandler.mbSliding = false;
            /*
			* Reactivate invisible power and reset its Value
			*/
            mInvisiblePowerupObject = Object.Instantiate(mInvisiblePowerup, mInvisiblePowerup.transform.position, mInvisiblePowerup.transform.rotation) as GUITexture;
            // Counter texts are rebuilt from the guitext prefab. Invisibility uses font size 33
            // and slow motion 27, as in the shop-back path and Start.
            mGuiTextInvisiblePowerup = Resources.Load("GUITEXTUREPREFAB/guitext", typeof(GUIText)) as GUIText;
            mGuiTextObjectInvisiblePowerup = Object.Instantiate(mGuiTextInvisiblePowerup, mGuiTextInvisiblePowerup.transform.position, mGuiTextInvisiblePowerup.transform.rotation) as GUIText;
            mGuiTextObjectInvisiblePowerup.gameObject.transform.position = new Vector3(0.397f, 0.057f, 1.0f);
            mGuiTextObjectInvisiblePowerup.guiText.fontSize = 33 * Screen.width / 1024;
            mGuiTextObjectInvisiblePowerup.guiText.text = "" + mInvisibleLife;
            /*
			* Reactivate Slow Down power and reset its Value
			*/
            mSlowMotionPowerUpObject = Object.Instantiate(mSlowMotionPowerUp, mSlowMotionPowerUp.transform.position, mSlowMotionPowerUp.transform.rotation) as GUITexture;
            mCoinColectionBarBackGroundObject = Object.Instantiate(mCoinColectionBarBackGround, mCoinColectionBarBackGround.transform.position, mCoinColectionBarBackGround.transform.rotation) as GUITexture;
            mCoinColectionBarObject = Object.Instantiate(mCoinColectionBar, mCoinColectionBar.transform.position, mCoinColectionBar.transform.rotation) as GUITexture;
            mGuiTextObjectSlowMotion = Object.Instantiate(mGuiTextInvisiblePowerup, mGuiTextInvisiblePowerup.transform.position, mGuiTextInvisiblePowerup.transform.rotation) as GUIText;
            mGuiTextObjectSlowMotion.gameObject.transform.position = new Vector3(0.765f, 0.057f, 1.0f);
            mGuiTextObjectSlowMotion.guiText.fontSize = 27 * Screen.width / 1024;
            mGuiTextObjectSlowMotion.guiText.text = "" + mSlowMotionLife;
            // Any running slow motion ends. The time scale stays at the 1.0 the revive handler
            // set.
            bSlowMotionPowerUp = false;
            delaySlowMotionPowerup = 0;
        }
        /*
		* Load Level and show the loading texture
		*/
        else
        {
            // Restart, or a revive with the flag off, reloads the whole Runner scene. Fields and
            // clones then start over through Start.
            Application.LoadLevel("Runner");
            loading = Resources.Load("MainMenuTexturePrefab/Loading", typeof(GUITexture)) as GUITexture;
            loading.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            Instantiate(loading, loading.transform.position, loading.transform.rotation);
        }
    }

    /*
	* Load Shop Page and reset all Gui OUt of Screen
	*/
    IEnumerator ShopPage()
    {
        // Opened from game over after the time scale is set to 1, so the 0.1 s wait completes.
        yield return new WaitForSeconds(0.1f);
        // Show the power ups already owned		
        for (int i = 0; i < mInvisibleLife; i++)
        {
            // One filled slot is shown per owned life. Counts above 5 would have no slot, because
            // FillTexture ignores other indices.
            FillTexture(i);
        }

        for (int i = 0; i < mSlowMotionLife; i++)
        {
            SlowMotionFillTexture(i);
        }
        /*
		* Destroy All TExt And GUi From Game Over Popup
		*/
        Destroy(mMenuPopup.gameObject);
        // The game-over popup is removed while the shop is open. Its back button later raises
        // _bGameover to rebuild it.
        Destroy(mgameoverPopupbackGroundObject.gameObject);
        Destroy(mRestartPopup.gameObject);
        Destroy(mReviveObject.gameObject);
        Destroy(mGuiTextObject.gameObject);
        Destroy(mGuiTextTotalRun.gameObject);
        Destroy(mCoinRequiredForReviveObject.gameObject);
        Destroy(mNunberOfCoinReceived.gameObject);
        Destroy(mShopPopupButtonObject.gameObject);
        // The background inset is screen-sized and not ratio-scaled, so it always covers the whole
        // screen.
        mShopBg = Resources.Load("Shop/bg", typeof(GUITexture)) as GUITexture;
        mShopBg.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
        mShopBgObject = Object.Instantiate(mShopBg, mShopBg.transform.position, mShopBg.transform.rotation) as GUITexture;

        mSlowMotionShop = Resources.Load("Shop/slowMotionPowerup", typeof(GUITexture)) as GUITexture;
        mSlowMotionShop.pixelInset = new Rect(-100 * mWidthRatio, 195 * mHeightRatio, 500 * mWidthRatio, 181 * mHeightRatio);
        mSlowMotionShopObject = Object.Instantiate(mSlowMotionShop, mSlowMotionShop.transform.position, mSlowMotionShop.transform.rotation) as GUITexture;
        mBuyFor500CoinsSlowPowerup = Resources.Load("Shop/buyfor500coinsSlowMotion", typeof(GUITexture)) as GUITexture;
        mBuyFor500CoinsSlowPowerup.pixelInset = new Rect(40 * mWidthRatio, 215 * mHeightRatio, 310 * mWidthRatio, 50 * mHeightRatio);
        mBuyFor500CoinsObjectSlowPowerup = Object.Instantiate(mBuyFor500CoinsSlowPowerup, mBuyFor500CoinsSlowPowerup.transform.position, mBuyFor500CoinsSlowPowerup.transform.rotation) as GUITexture;

        mInvisibility = Resources.Load("Shop/invisibility", typeof(GUITexture)) as GUITexture;
        mInvisibility.pixelInset = new Rect(-200 * mWidthRatio, 10 * mHeightRatio, 500 * mWidthRatio, 156 * mHeightRatio);
        mInvisibilityObject = Object.Instantiate(mInvisibility, mInvisibility.transform.position, mInvisibility.transform.rotation) as GUITexture;
        mBuyFor500Coins = Resources.Load("Shop/buyfor500coins", typeof(GUITexture)) as GUITexture;
        mBuyFor500Coins.pixelInset = new Rect(-40 * mWidthRatio, 30 * mHeightRatio, 310 * mWidthRatio, 50 * mHeightRatio);
        mBuyFor500CoinsObject = Object.Instantiate(mBuyFor500Coins, mBuyFor500Coins.transform.position, mBuyFor500Coins.transform.rotation) as GUITexture;
        mBuycoins = Resources.Load("Shop/buycoins", typeof(GUITexture)) as GUITexture;
        mBuycoins.pixelInset = new Rect(-350 * mWidthRatio, -280 * mHeightRatio, 570 * mWidthRatio, 285 * mHeightRatio);
        mBuycoinsObject = Object.Instantiate(mBuycoins, mBuycoins.transform.position, mBuycoins.transform.rotation) as GUITexture;
        mDoller1 = Resources.Load("Shop/doller1", typeof(GUITexture)) as GUITexture;
        mDoller1.pixelInset = new Rect(-325 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller1Object = Object.Instantiate(mDoller1, mDoller1.transform.position, mDoller1.transform.rotation) as GUITexture;
        mDoller2 = Resources.Load("Shop/doller2", typeof(GUITexture)) as GUITexture;
        mDoller2.pixelInset = new Rect(-190 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller2Object = Object.Instantiate(mDoller2, mDoller2.transform.position, mDoller2.transform.rotation) as GUITexture;
        mDoller3 = Resources.Load("Shop/doller3", typeof(GUITexture)) as GUITexture;
        mDoller3.pixelInset = new Rect(-55 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller3Object = Object.Instantiate(mDoller3, mDoller3.transform.position, mDoller3.transform.rotation) as GUITexture;
        mDoller6 = Resources.Load("Shop/doller6", typeof(GUITexture)) as GUITexture;
        mDoller6.pixelInset = new Rect(80 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller6Object = Object.Instantiate(mDoller6, mDoller6.transform.position, mDoller6.transform.rotation) as GUITexture;
        mShopBackButton = Resources.Load("Shop/backButton", typeof(GUITexture)) as GUITexture;
        mShopBackButton.pixelInset = new Rect(-480 * mWidthRatio, 290 * mHeightRatio, 112 * mWidthRatio, 79 * mHeightRatio);
        mShopBackButtonObject = Object.Instantiate(mShopBackButton, mShopBackButton.transform.position, mShopBackButton.transform.rotation) as GUITexture;

        mCoins = Resources.Load("MainMenuTexturePrefab/coin", typeof(GUITexture)) as GUITexture;
        mCoins.pixelInset = new Rect(330 * mWidthRatio, -275 * mHeightRatio, 174 * mWidthRatio, 169 * mHeightRatio);
        mCoinsObject = Object.Instantiate(mCoins, mCoins.transform.position, mCoins.transform.rotation) as GUITexture;
        mNunberOfCoin = Resources.Load("GUITEXTUREPREFAB/guitext", typeof(GUIText)) as GUIText;
        mNunberOfCoinObject = Object.Instantiate(mNunberOfCoin, mNunberOfCoin.transform.position, mNunberOfCoin.transform.rotation) as GUIText;
        mNunberOfCoinObject.gameObject.transform.position = new Vector3(0.9f, 0.21f, 1.0f);
        mNunberOfCoinObject.guiText.fontSize = 36 * Screen.width / 1024;
        // Shows the balance field as it stands, which Update read again when the game-over popup
        // was built.
        mNunberOfCoinObject.guiText.text = "" + mNumberOfCoins;
        ResetAlpha();	// Reset Gui Alpha 
    }

    /* 
	 * From Game ShopPage Load and reset all Gui OUt of Screen 	
	 */
    public IEnumerator ShopPageFromPause()
    {
        // WaitForEndOfFrame still completes at time scale 0, which this paused-game shop needs.
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < mInvisibleLife; i++)
        {
            FillTexture(i);
        }
        for (int i = 0; i < mSlowMotionLife; i++)
        {
            SlowMotionFillTexture(i);
        }

        mShopBg = Resources.Load("Shop/bg", typeof(GUITexture)) as GUITexture;
        mShopBg.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
        mShopBgObject = Object.Instantiate(mShopBg, mShopBg.transform.position, mShopBg.transform.rotation) as GUITexture;

        mSlowMotionShop = Resources.Load("Shop/slowMotionPowerup", typeof(GUITexture)) as GUITexture;
        mSlowMotionShop.pixelInset = new Rect(-100 * mWidthRatio, 195 * mHeightRatio, 500 * mWidthRatio, 181 * mHeightRatio);
        mSlowMotionShopObject = Object.Instantiate(mSlowMotionShop, mSlowMotionShop.transform.position, mSlowMotionShop.transform.rotation) as GUITexture;
        mBuyFor500CoinsSlowPowerup = Resources.Load("Shop/buyfor500coinsSlowMotion", typeof(GUITexture)) as GUITexture;
        mBuyFor500CoinsSlowPowerup.pixelInset = new Rect(40 * mWidthRatio, 215 * mHeightRatio, 310 * mWidthRatio, 50 * mHeightRatio);
        mBuyFor500CoinsObjectSlowPowerup = Object.Instantiate(mBuyFor500CoinsSlowPowerup, mBuyFor500CoinsSlowPowerup.transform.position, mBuyFor500CoinsSlowPowerup.transform.rotation) as GUITexture;

        mInvisibility = Resources.Load("Shop/invisibility", typeof(GUITexture)) as GUITexture;
        mInvisibility.pixelInset = new Rect(-200 * mWidthRatio, 10 * mHeightRatio, 500 * mWidthRatio, 156 * mHeightRatio);
        mInvisibilityObject = Object.Instantiate(mInvisibility, mInvisibility.transform.position, mInvisibility.transform.rotation) as GUITexture;
        mBuyFor500Coins = Resources.Load("Shop/buyfor500coins", typeof(GUITexture)) as GUITexture;
        mBuyFor500Coins.pixelInset = new Rect(-40 * mWidthRatio, 30 * mHeightRatio, 310 * mWidthRatio, 50 * mHeightRatio);
        mBuyFor500CoinsObject = Object.Instantiate(mBuyFor500Coins, mBuyFor500Coins.transform.position, mBuyFor500Coins.transform.rotation) as GUITexture;
        mBuycoins = Resources.Load("Shop/buycoins", typeof(GUITexture)) as GUITexture;
        mBuycoins.pixelInset = new Rect(-350 * mWidthRatio, -280 * mHeightRatio, 570 * mWidthRatio, 285 * mHeightRatio);
        mBuycoinsObject = Object.Instantiate(mBuycoins, mBuycoins.transform.position, mBuycoins.transform.rotation) as GUITexture;
        mDoller1 = Resources.Load("Shop/doller1", typeof(GUITexture)) as GUITexture;
        mDoller1.pixelInset = new Rect(-325 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller1Object = Object.Instantiate(mDoller1, mDoller1.transform.position, mDoller1.transform.rotation) as GUITexture;
        mDoller2 = Resources.Load("Shop/doller2", typeof(GUITexture)) as GUITexture;
        mDoller2.pixelInset = new Rect(-190 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller2Object = Object.Instantiate(mDoller2, mDoller2.transform.position, mDoller2.transform.rotation) as GUITexture;
        mDoller3 = Resources.Load("Shop/doller3", typeof(GUITexture)) as GUITexture;
        mDoller3.pixelInset = new Rect(-55 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller3Object = Object.Instantiate(mDoller3, mDoller3.transform.position, mDoller3.transform.rotation) as GUITexture;
        mDoller6 = Resources.Load("Shop/doller6", typeof(GUITexture)) as GUITexture;
        mDoller6.pixelInset = new Rect(80 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller6Object = Object.Instantiate(mDoller6, mDoller6.transform.position, mDoller6.transform.rotation) as GUITexture;
        mShopBackButton = Resources.Load("Shop/backButton", typeof(GUITexture)) as GUITexture;
        mShopBackButton.pixelInset = new Rect(-480 * mWidthRatio, 290 * mHeightRatio, 122 * mWidthRatio, 79 * mHeightRatio);
        // The back button is stored in a separate field so Update runs the pause-side back handler
        // and not the game-over one.
        mShopBackButtonObjectFromPause = Object.Instantiate(mShopBackButton, mShopBackButton.transform.position, mShopBackButton.transform.rotation) as GUITexture;
        mCoins = Resources.Load("MainMenuTexturePrefab/coin", typeof(GUITexture)) as GUITexture;
        mCoins.pixelInset = new Rect(330 * mWidthRatio, -275 * mHeightRatio, 174 * mWidthRatio, 169 * mHeightRatio);
        mCoinsObject = Object.Instantiate(mCoins, mCoins.transform.position, mCoins.transform.rotation) as GUITexture;
        mNunberOfCoin = Resources.Load("GUITEXTUREPREFAB/guitext", typeof(GUIText)) as GUIText;
        mNunberOfCoinObject = Object.Instantiate(mNunberOfCoin, mNunberOfCoin.transform.position, mNunberOfCoin.transform.rotation) as GUIText;
        mNunberOfCoinObject.gameObject.transform.position = new Vector3(0.9f, 0.21f, 1.0f);
        mNunberOfCoinObject.guiText.fontSize = 36 * Screen.width / 1024;
        // The balance is read again here, because the pause path did not refresh the field.
        mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
        mNunberOfCoinObject.guiText.text = "" + mNumberOfCoins;
    }

    /*
	* Destroy All Texts And GUi For shop 
	*/
    IEnumerator DestroyShopPage()
    {
        // Removes the shop page opened from pause. The caller removes the back button and the fill
        // slots.
        yield return new WaitForSeconds(0.0f);
        Destroy(mShopBgObject.gameObject);
        Destroy(mInvisibilityObject.gameObject);
        Destroy(mBuycoinsObject.gameObject);
        Destroy(mDoller1Object.gameObject);
        Destroy(mDoller2Object.gameObject);
        Destroy(mDoller3Object.gameObject);
        Destroy(mDoller6Object.gameObject);
        Destroy(mBuyFor500CoinsObject.gameObject);
        Destroy(mCoinsObject.gameObject);
        Destroy(mNunberOfCoinObject.gameObject);
        Destroy(mSlowMotionShopObject.gameObject);
        Destroy(mBuyFor500CoinsObjectSlowPowerup.gameObject);
    }

    /*
	* Called using OnGui() for showing highscore and Scores.
	*/
    void OnGUI()
    {
        // && binds before ||, so labels draw whenever the player handler is enabled, or during
        // automatic running at time scale 1. A pause disables the handler and hides them.
        if (mPlayerhandler.enabled || _PowerUps._AutometicRunning == true && Time.timeScale == 1)                                        // If player is running than update Score.
        {
            GUI.Label(new Rect(mDisplayScoreX * mWidthRatio, (81 + mpauseScoreHeight) * mHeightRatio, 435 * mWidthRatio, 20 * mHeightRatio), "" + Score, mStyle);
            GUI.Label(new Rect((mDisplayScoreX + 725) * mWidthRatio, (100 + mpauseScoreHeight) * mHeightRatio, 262 * mWidthRatio, 20 * mHeightRatio), "" + mHighScore, mStyle);
            GUI.Label(new Rect((25 + mDisplayScoreX) * mWidthRatio, (97 + mpauseScoreHeight) * mHeightRatio, 80 * mWidthRatio, 20 * mHeightRatio), "" + mScoreMultiplayer + "X", mStyleScoreMultiplayer);
            // The bar is drawn with a negative height of the bar length, so it is anchored at its
            // y and extends upward as the length grows.
            GUI.DrawTexture(new Rect(22 * mWidthRatio, (352 + mpauseScoreHeight) * mHeightRatio, 27 * mWidthRatio, -mCoinColectionBarLength * mHeightRatio), _ScoreMultiplayerBar, ScaleMode.StretchToFill, true, 10.0F);
        }
    }

    /*
	* Get's the result whether the finished  transaction
	* Requested ID is what we issued as transaction Request
	*  
	*/
    private void UpdateReceivedStatus(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
    {
        // Only a result of "true" changes anything, and non-consumable purchases are ignored.
        if (result == "true")
        {
            switch (requestType)
            {
                case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                    break;
                case eEXTERNAL_REQ_TYPE.InAppConsumable:
                    // Maps each consumable ID to the coin amount it grants. An unknown ID adds
                    // nothing.
                    switch (requestedID)
                    {
                        case "1":
                            IncreseCoins(1500);
                            break;
                        case "2":
                            IncreseCoins(6500);
                            break;
                        case "3":
                            IncreseCoins(25000);
                            break;
                        case "4":
                            IncreseCoins(52000);
                            break;
                    }
                    break;
            }
        }
    }

    /* Increases Coins Purchased*/
    private void IncreseCoins(int _noOfCoins)
    {
        // The preference briefly holds only the purchase amount, which is then added to the field
        // and written back. For example, 700 coins plus a 1500 purchase become 2200. The shop's
        // coin text must exist when this runs.
        PlayerPrefs.SetInt("CoinPurchaged", _noOfCoins);
        mNumberOfCoins += PlayerPrefs.GetInt("CoinPurchaged");
        PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins);
        mNunberOfCoinObject.guiText.text = "" + mNumberOfCoins;
    }

    /* 
	 *  onApplicationPause called whenever Windows out
	 */
    void OnApplicationPause()
    {
        // The flag is set only while the pause button exists and the tutorial is off. The next
        // Update then runs the normal pause branch.
        if (mPauseButton != null && PlayerPrefs.GetInt("TUITORIALON") == 0)
        {
            mOnApplicationPause = true;
        }
    }

    /* Fills Texture While PowerUp bought*/
    void FillTexture(int i)
    {
        // Slots 0 to 4 sit on one row at reference x = -40, 19, 75, 133 and 190. Any other index
        // creates nothing.
        if (i == 0)
        {
            fillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            fillTexture[i].pixelInset = new Rect(-40 * mWidthRatio, 86 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            fillTextureObject[i] = Object.Instantiate(fillTexture[i], fillTexture[i].transform.position, fillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 1)
        {
            fillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            fillTexture[i].pixelInset = new Rect(19 * mWidthRatio, 86 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            fillTextureObject[i] = Object.Instantiate(fillTexture[i], fillTexture[i].transform.position, fillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 2)
        {
            fillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            fillTexture[i].pixelInset = new Rect(75 * mWidthRatio, 86 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            fillTextureObject[i] = Object.Instantiate(fillTexture[i], fillTexture[i].transform.position, fillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 3)
        {
            fillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            fillTexture[i].pixelInset = new Rect(133 * mWidthRatio, 86 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            fillTextureObject[i] = Object.Instantiate(fillTexture[i], fillTexture[i].transform.position, fillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 4)
        {
            fillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            fillTexture[i].pixelInset = new Rect(190 * mWidthRatio, 86 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            fillTextureObject[i] = Object.Instantiate(fillTexture[i], fillTexture[i].transform.position, fillTexture[i].transform.rotation) as GUITexture;
        }
    }
    /* Fills Slow Motion Texture While PowerUp bought*/
    void SlowMotionFillTexture(int i)
    {
        // Slow-motion slots sit on a higher row at reference x = 60, 119, 175, 233 and 290. Any
        // other index creates nothing.
        if (i == 0)
        {
            SlowMotionfillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            SlowMotionfillTexture[i].pixelInset = new Rect(60 * mWidthRatio, 271 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            SlowMotionfillTextureObject[i] = Object.Instantiate(SlowMotionfillTexture[i], SlowMotionfillTexture[i].transform.position, SlowMotionfillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 1)
        {
            SlowMotionfillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            SlowMotionfillTexture[i].pixelInset = new Rect(119 * mWidthRatio, 271 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            SlowMotionfillTextureObject[i] = Object.Instantiate(SlowMotionfillTexture[i], SlowMotionfillTexture[i].transform.position, SlowMotionfillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 2)
        {
            SlowMotionfillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            SlowMotionfillTexture[i].pixelInset = new Rect(175 * mWidthRatio, 271 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            SlowMotionfillTextureObject[i] = Object.Instantiate(SlowMotionfillTexture[i], SlowMotionfillTexture[i].transform.position, SlowMotionfillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 3)
        {
            SlowMotionfillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            SlowMotionfillTexture[i].pixelInset = new Rect(233 * mWidthRatio, 271 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            SlowMotionfillTextureObject[i] = Object.Instantiate(SlowMotionfillTexture[i], SlowMotionfillTexture[i].transform.position, SlowMotionfillTexture[i].transform.rotation) as GUITexture;
        }
        if (i == 4)
        {
            SlowMotionfillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
            SlowMotionfillTexture[i].pixelInset = new Rect(290 * mWidthRatio, 271 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
            SlowMotionfillTextureObject[i] = Object.Instantiate(SlowMotionfillTexture[i], SlowMotionfillTexture[i].transform.position, SlowMotionfillTexture[i].transform.rotation) as GUITexture;
        }
    }

    /* Reset Alpha Value */
    void ResetAlpha()
    {
        // Restores the last dimmed texture to alpha 0.5 from the color saved by changeAlpha,
        // keeping its RGB. It then re-arms dimming even if nothing was dimmed.
        mSelectedColor.a = 0.5f;
        if (mSelectedTexture != null)
        {
            mSelectedTexture.color = mSelectedColor;
        }
        mbGUISelected = true;
        mbChangeAlpha = false;
    }

    public void Jump()
    {
        // Replaces the slide clone with a jump-slide clone at the usual inset. It needs
        // mSliseObject to exist, as it does when gravity has been flipped.
        Destroy(mSliseObject.gameObject);
        mJumpSlise = Resources.Load("GUITEXTUREPREFAB/jump_slide", typeof(GUITexture)) as GUITexture;
        mJumpSlise.pixelInset = new Rect(295 * mWidthRatio, -370 * mHeightRatio, 185 * mWidthRatio, 185 * mHeightRatio);
        mJumpSlideObject = Object.Instantiate(mJumpSlise, mJumpSlise.transform.position, mJumpSlise.transform.rotation) as GUITexture;
    }

    public void Slide()
    {
        // The reverse of Jump: it replaces the jump-slide clone with a slide clone at the same
        // inset.
        Destroy(mJumpSlideObject.gameObject);
        mSlise = Resources.Load("GUITEXTUREPREFAB/slide", typeof(GUITexture)) as GUITexture;
        mSlise.pixelInset = new Rect(295 * mWidthRatio, -370 * mHeightRatio, 185 * mWidthRatio, 185 * mHeightRatio);
        mSliseObject = Object.Instantiate(mSlise, mSlise.transform.position, mSlise.transform.rotation) as GUITexture;
    }

}
