/*
 * Builds a main menu from GUITexture prefabs loaded through Resources and switches it between a
 * menu page, a help page and a shop page. Start sizes each prefab's pixelInset for the current
 * screen and instantiates a copy of it. Update then polls the mouse each frame. Which page is
 * showing is known only from which instance fields are non-null, so every switch must destroy the
 * old page's objects and instantiate the new ones. Coin and power-up counts go to and from
 * PlayerPrefs, and purchase results come back through UpdateReceivedStatus as an
 * ExternalInterfaceHandler callback.
 */
using UnityEngine;
using System.Collections;

public class MenuScript : MonoBehaviour
{   
    /// <summary>
    /// Scales the slide-in step in Update: 2 * speed = 4 viewport units per second.
    /// </summary>
    private float speed = 2;

    GUILayer mGuiLayer;
    /// <summary>
    /// Together with mbChangeAlpha, this tracks the hover-dimming state; changeAlpha dims a
    /// texture, and the restore step or ResetAlpha undoes it.
    /// </summary>
    bool mbGUISelected = false;
    /// <summary>
    /// True while a texture is dimmed, so the hover check does not dim again or record a different
    /// texture until the dimmed one is restored.
    /// </summary>
    bool mbChangeAlpha = false;
    GUITexture mSelectedTexture;
    /// <summary>
    /// Copy of the selected texture's color with its alpha changed; Color is a struct, so the copy
    /// must be assigned back to take effect.
    /// </summary>
    Color mSelectedColor;

    /// <summary>
    /// Layout is written for a 1024x768 screen; every inset is multiplied by these ratios, so at
    /// 2048x1536 both ratios are 2.
    /// </summary>
    float mWidthRatio;
    float mHeightRatio;


    //MainMenu textures and texture objects
    GUITexture mBackGroundTexture;
    /// <summary>
    /// Static, so shared by every instance; Start reloads it from PlayerPrefs and the shop's buy
    /// button raises it.
    /// </summary>
    static int invisibleLife = 0;
    GUITexture mBackGroundTextureObject;
    GUITexture mPlayTexture, mHelpTexture, mHighScoreTexture, mHelpPage, mBackButton;
    GUITexture mPlayTextureObject, mHelpTextureObject, mHighScoreTextureObject, mHelpPageObject, mBackButtonObject;
    GUITexture mShop, mShopObject;
    GUITexture flipSide, flipSideObject;
    GUITexture loading;

    //shop texture and texture objects
    GUITexture mShopBg, mShopBgObject, mBuycoins, mBuycoinsObject;
    GUITexture mBuypowerup, mBuypowerupObject;
    GUITexture mDoller1, mDoller1Object, mDoller2, mDoller2Object, mDoller3, mDoller3Object, mDoller6, mDoller6Object;
    GUITexture mFullPowerUp, mFullpowerUpObject;
    GUITexture mInvisibility, mInvisibilityObject;
    GUITexture mShopBackButton, mShopBackButtonObject, mBuyFor500Coins, mBuyFor500CoinsObject;
    /// <summary>
    /// Five slots, one per invisibility level; the buy check stops at a count of 5, so indices stay
    /// in 0..4.
    /// </summary>
    GUITexture[] fillTexture = new GUITexture[5];
    GUITexture[] fillTextureObject = new GUITexture[5];

    int mNumberOfCoins = 0;
    GUIText mGuiText, mGuiTextObject;

    GUITexture mCoins, mCoinObject, mSoundOn, mSoundOnObject, mSoundOff, mSoundOffObject, mRemoveAdd, mRemoveAddObject;
    GUITexture mAchievement, mAchievementObject;
    int mRemoveAddValue = 0;

    GUITexture mSlowMotionShop, mSlowMotionShopObject;
    GUITexture mBuyFor500CoinsSlowPowerup, mBuyFor500CoinsObjectSlowPowerup;
    /// <summary>
    /// Slow-motion counterpart of fillTexture, also capped at five levels.
    /// </summary>
    GUITexture[] SlowMotionfillTexture = new GUITexture[5];
    GUITexture[] SlowMotionfillTextureObject = new GUITexture[5];
    int mSlowMotionLife = 0;

    GUITexture mTuitorialOff, mTuitorialOffObject, mTuitorialOn, mTuitorialOnObject;

    void Start()
    {
        // Saved counts are read once here; later changes are written straight back to the same
        // keys.
        mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
        invisibleLife = PlayerPrefs.GetInt("lifeleft");
        mSlowMotionLife = PlayerPrefs.GetInt("SlowMotionlifeleft");
        mRemoveAddValue = PlayerPrefs.GetInt("RemoveAdd");
        // Each menu start resets the tutorial flag to 0, which matches the tutorial-off button
        // created below.
        PlayerPrefs.SetInt("TUITORIALON", 0);
        
        // For example, at 1280x720 mWidthRatio is 1.25 and mHeightRatio is 0.9375, so Play's inset
        // becomes (-125, 93.75, 372.5, 92.8).
        mWidthRatio = Screen.width / 1024f;
        mHeightRatio = Screen.height / 768f;

        // The inset is set on the loaded prefab before it is instantiated. The copy inherits it,
        // and the back handlers can re-instantiate from the same field without recomputing the
        // layout.
        mBackGroundTexture = Resources.Load("MainMenuTexturePrefab/MainMenuBackGround", typeof(GUITexture)) as GUITexture;
        mBackGroundTexture.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);


        mBackGroundTextureObject = Instantiate(mBackGroundTexture, mBackGroundTexture.transform.position, mBackGroundTexture.transform.rotation) as GUITexture;


        mPlayTexture = Resources.Load("MainMenuTexturePrefab/Play", typeof(GUITexture)) as GUITexture;
        mPlayTexture.pixelInset = new Rect(-100 * mWidthRatio, 100 * mHeightRatio, 298 * mWidthRatio, 99 * mHeightRatio);
        mPlayTextureObject = Instantiate(mPlayTexture, mPlayTexture.transform.position, mPlayTexture.transform.rotation) as GUITexture;

        mHelpTexture = Resources.Load("MainMenuTexturePrefab/Help", typeof(GUITexture)) as GUITexture;
        mHelpTexture.pixelInset = new Rect(-150 * mWidthRatio, -25 * mHeightRatio, 298 * mWidthRatio, 99 * mHeightRatio);
        mHelpTextureObject = Instantiate(mHelpTexture, mHelpTexture.transform.position, mHelpTexture.transform.rotation) as GUITexture;

        mHighScoreTexture = Resources.Load("MainMenuTexturePrefab/HighScore", typeof(GUITexture)) as GUITexture;
        mHighScoreTexture.pixelInset = new Rect(-350* mWidthRatio, -275 * mHeightRatio, 503 * mWidthRatio, 99 * mHeightRatio);
        mHighScoreTextureObject = Instantiate(mHighScoreTexture, mHighScoreTexture.transform.position, mHighScoreTexture.transform.rotation) as GUITexture;
        
        // The camera's GUILayer is used to find which GUI element is under the pointer for the
        // hover dimming.
        mGuiLayer = Camera.main.GetComponent<GUILayer>();

        mAchievement = Resources.Load("MainMenuTexturePrefab/Achievement", typeof(GUITexture)) as GUITexture;
        mAchievement.pixelInset = new Rect(350 * mWidthRatio, 80 * mHeightRatio, 120 * mWidthRatio, 120 * mHeightRatio);
        mAchievementObject = Instantiate(mAchievement, mAchievement.transform.position, mAchievement.transform.rotation) as GUITexture;

        mHelpPage = Resources.Load("MainMenuTexturePrefab/HelpPage", typeof(GUITexture)) as GUITexture;
        mHelpPage.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
        mBackButton = Resources.Load("MainMenuTexturePrefab/BackButton", typeof(GUITexture)) as GUITexture;
        mBackButton.pixelInset = new Rect(400 * mWidthRatio, 270 * mHeightRatio, 84 * mWidthRatio, 84 * mHeightRatio);

        flipSide = Resources.Load("MainMenuTexturePrefab/flipside", typeof(GUITexture)) as GUITexture;
        flipSide.pixelInset = new Rect(-325 * mWidthRatio, 150 * mHeightRatio, 837 * mWidthRatio, 237 * mHeightRatio);
    flipSideObject= Instantiate(flipSide, flipSide.transform.position, flipSide.transform.rotation) as GUITexture;

        mShop = Resources.Load("MainMenuTexturePrefab/shop", typeof(GUITexture)) as GUITexture;
        mShop.pixelInset = new Rect(-200 * mWidthRatio, -150 * mHeightRatio, 298 * mWidthRatio, 90 * mHeightRatio);
        mShopObject = Instantiate(mShop, mShop.transform.position, mShop.transform.rotation) as GUITexture;


        mGuiText = Resources.Load("GUITEXTUREPREFAB/guitext", typeof(GUIText)) as GUIText;
        mGuiTextObject = Instantiate(mGuiText, mGuiText.transform.position, mGuiText.transform.rotation) as GUIText;
        

        // Position is in viewport coordinates, near the right edge, beside the coin icon.
        mGuiTextObject.gameObject.transform.position =new Vector3(0.9f,0.21f , 1);
        
        // Integer arithmetic truncates: at 800 pixels wide, 32*800 = 25600, and 25600/1024 gives a
        // font size of 25.
        mGuiTextObject.guiText.fontSize = 32*Screen.width/1024;
        mGuiTextObject.guiText.text = "" + mNumberOfCoins;


        mCoins = Resources.Load("MainMenuTexturePrefab/coin", typeof(GUITexture)) as GUITexture;
        mCoins.pixelInset = new Rect(330 * mWidthRatio, -275 * mHeightRatio, 174 * mWidthRatio, 169 * mHeightRatio);
        mCoinObject = Instantiate(mCoins, mCoins.transform.position, mCoins.transform.rotation) as GUITexture;

        // The remove-ads button only exists while the saved flag is 0; a successful purchase sets
        // it to 1.
        if (mRemoveAddValue == 0)
        {
            mRemoveAdd = Resources.Load("MainMenuTexturePrefab/RemoveAdd", typeof(GUITexture)) as GUITexture;
            mRemoveAdd.pixelInset = new Rect(-500 * mWidthRatio, 80 * mHeightRatio, 200 * mWidthRatio, 118 * mHeightRatio);
            mRemoveAddObject = Instantiate(mRemoveAdd, mRemoveAdd.transform.position, mRemoveAdd.transform.rotation) as GUITexture;
        }

        mTuitorialOff = Resources.Load("MainMenuTexturePrefab/TuitorialOff", typeof(GUITexture)) as GUITexture;
        mTuitorialOff.pixelInset = new Rect(325 * mWidthRatio, -50 * mHeightRatio, 180 * mWidthRatio, 60 * mHeightRatio);
        mTuitorialOffObject = Instantiate(mTuitorialOff, mTuitorialOff.transform.position, mTuitorialOff.transform.rotation) as GUITexture;

        mSoundOn = Resources.Load("MainMenuTexturePrefab/SoundOn", typeof(GUITexture)) as GUITexture;
        mSoundOn.pixelInset = new Rect(-500 * mWidthRatio, 225 * mHeightRatio, 139 * mWidthRatio, 139 * mHeightRatio);

        // Only one sound button is created, chosen by the exact volume: 1 shows sound-on and 0
        // shows sound-off. Any other volume creates neither.
        if (AudioListener.volume == 1)
            mSoundOnObject = Instantiate(mSoundOn, mSoundOn.transform.position, mSoundOn.transform.rotation) as GUITexture;

        mSoundOff = Resources.Load("MainMenuTexturePrefab/SoundOff", typeof(GUITexture)) as GUITexture;
        mSoundOff.pixelInset = new Rect(-500 * mWidthRatio, 225 * mHeightRatio, 139 * mWidthRatio, 139 * mHeightRatio);

        if (AudioListener.volume == 0)
            mSoundOffObject = Instantiate(mSoundOff, mSoundOff.transform.position, mSoundOff.transform.rotation) as GUITexture;

        // On entering the menu, full-screen ads are hidden and a bottom banner is requested.
        ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Hide_FullScreen_Ads, "");
        ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, "");
    }

    void Update()
    {
        #region Update

        // If the pointer is over any GUITexture and nothing is dimmed yet, that texture is dimmed
        // and recorded.
        if (mGuiLayer.HitTest (Input.mousePosition) && mGuiLayer.HitTest (Input.mousePosition).guiTexture && !mbChangeAlpha)
        {
            
            changeAlpha();
            mbChangeAlpha = true;
            mbGUISelected = false;
        }

        // The dimmed texture is restored to alpha 0.5 when the pointer leaves all GUI elements or
        // no touch is active, so the dimmed look lasts only while a touch stays down over it.
        if (mGuiLayer.HitTest(Input.mousePosition) == null||Input.touchCount == 0)
        {
            if (mSelectedTexture != null && !mbGUISelected && mbChangeAlpha)
            {
                mSelectedColor.a = 0.5f;
                mSelectedTexture.color = mSelectedColor;
                mbGUISelected = true;
                mbChangeAlpha = false;
            }
        }
        // The menu page is showing only while Play, Help and Shop all exist; on the help and shop
        // pages these are destroyed, so none of the menu buttons below respond there.
        if (mPlayTextureObject != null && mHelpTextureObject != null && mShopObject!=null  )
		{
			
			// On the menu page, escape asks the host to quit; on the help and shop pages escape is
			// handled by their own back handlers instead.
			if(Input.GetKeyDown("escape")){
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit, "");
			}
			
            if (mPlayTextureObject != null)
            {
                // Slide-in runs until Play's x reaches 0.5. All four buttons step toward the
                // viewport center, and their insets then set where each one sits. At 60 fps each
                // step is about 4/60 ≈ 0.067.
                if (mPlayTextureObject.transform.position.x <0.5f)
                {
                    mPlayTextureObject.transform.position = Vector3.MoveTowards(mPlayTextureObject.transform.position, new Vector3(.5f, .5f, 0), 2 * Time.deltaTime * speed);
                    mHelpTextureObject.transform.position = Vector3.MoveTowards(mHelpTextureObject.transform.position, new Vector3(.5f, .5f, 0), 2 * Time.deltaTime * speed);
                    mHighScoreTextureObject.transform.position = Vector3.MoveTowards(mHighScoreTextureObject.transform.position, new Vector3(.5f, .5f, 0), 2 * Time.deltaTime * speed);
                    mShopObject.transform.position = Vector3.MoveTowards(mShopObject.transform.position, new Vector3(.5f, .5f, 0), 2 * Time.deltaTime * speed);
                }
            }

            // A full-screen loading overlay is shown before scene index 1 is loaded; the overlay
            // instance is not kept.
            if (mPlayTextureObject != null && Input.GetMouseButtonDown(0) && mPlayTextureObject.HitTest(Input.mousePosition))
            {
                   loading=Resources.Load ("MainMenuTexturePrefab/Loading", typeof(GUITexture)) as GUITexture;
                    loading.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
                    Instantiate(loading, loading.transform.position, loading.transform.rotation);

                    Application.LoadLevel(1);
            }

            if (mHelpTextureObject != null && Input.GetMouseButtonDown(0) && mHelpTextureObject.HitTest(Input.mousePosition))
            {
                
                // Switching to help removes every menu object except the background, which the
                // full-screen help page covers.
                Destroy(mPlayTextureObject.gameObject);
                Destroy(mHighScoreTextureObject.gameObject);            
                Destroy(mHelpTextureObject.gameObject);
                Destroy(mShopObject.gameObject);
                Destroy(flipSideObject.gameObject);

                mHelpPageObject = Instantiate(mHelpPage, mHelpPage.transform.position, mHelpPage.transform.rotation) as GUITexture;

                mBackButtonObject = Instantiate(mBackButton, mBackButton.transform.position, mBackButton.transform.rotation) as GUITexture;

                Destroy(mCoinObject.gameObject);
                Destroy(mGuiTextObject.gameObject);
                
                Destroy(mAchievementObject.gameObject);
                if (mRemoveAddValue == 0)
                {
                    Destroy(mRemoveAddObject.gameObject);
                }
                if (mTuitorialOffObject != null)
                {
                    Destroy(mTuitorialOffObject.gameObject);
                }
                if (mTuitorialOnObject != null)
                {
                    Destroy(mTuitorialOnObject.gameObject);
                }
                // Only the sound button matching the current volume exists, so only that one is
                // destroyed.
                if (AudioListener.volume == 1)
                {
                    Destroy(mSoundOnObject.gameObject);

                }
                else if (AudioListener.volume == 0)
                {
                    Destroy(mSoundOffObject.gameObject);

                }
                // Clears the dimmed state so the button pressed on the old page does not block
                // hover dimming on the new page.
                ResetAlpha();
            }

            // The sound-off button is created one frame later by WaitSound. If it were created
            // here, the sound-off check below would see it under the same click with volume 0 and
            // switch the sound straight back on.
            if (mSoundOnObject != null && Input.GetMouseButtonDown(0) && mSoundOnObject.HitTest(Input.mousePosition) && AudioListener.volume == 1)
            {
                Destroy(mSoundOnObject.gameObject);
                AudioListener.volume = 0;
                StartCoroutine( WaitSound());
                
            }
            // This branch can create sound-on at once because the sound-on check has already run
            // this frame.
            if (mSoundOffObject != null && Input.GetMouseButtonDown(0) && mSoundOffObject.HitTest(Input.mousePosition) && AudioListener.volume == 0)
            {
                Destroy(mSoundOffObject.gameObject);
                AudioListener.volume = 1;
                mSoundOnObject = Instantiate(mSoundOn, mSoundOn.transform.position, mSoundOn.transform.rotation) as GUITexture;
            }
            if (mShopObject != null && Input.GetMouseButtonDown(0) && mShopObject.HitTest(Input.mousePosition))
            {
                // The shop is built at the end of the frame, so the shop buttons it creates are
                // not hit-tested against this same click.
                StartCoroutine( WaitforShop() );
                
            }
            if (mTuitorialOnObject != null && Input.GetMouseButtonDown(0) && (mTuitorialOnObject.HitTest(Input.mousePosition)))
            {
                // Deferred for the same reason as WaitSound: the tutorial-off check just below
                // would otherwise flip the state back during this click.
                StartCoroutine(OnTuitorial());
            }
            if (mTuitorialOffObject != null && Input.GetMouseButtonDown(0) && (mTuitorialOffObject.HitTest(Input.mousePosition)))
            {
                // Turning the tutorial on swaps in the "on" button at the same inset and saves the
                // flag as 1.
                Destroy(mTuitorialOffObject.gameObject);
                mTuitorialOn = Resources.Load("MainMenuTexturePrefab/TuitorialOn", typeof(GUITexture)) as GUITexture;
                mTuitorialOn.pixelInset = new Rect(325 * mWidthRatio, -50 * mHeightRatio, 180 * mWidthRatio, 60 * mHeightRatio);
                mTuitorialOnObject = Instantiate(mTuitorialOn, mTuitorialOn.transform.position, mTuitorialOn.transform.rotation) as GUITexture;
                PlayerPrefs.SetInt("TUITORIALON",1);
            }

            if (mHighScoreTextureObject != null && Input.GetMouseButtonDown(0) && (mHighScoreTextureObject.HitTest(Input.mousePosition)))
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, "");
            }
            
            if (mRemoveAddObject != null && Input.GetMouseButtonDown(0) && (mRemoveAddObject.HitTest(Input.mousePosition)))
            {
                // Sends a non-consumable purchase request with ID "1"; the result arrives later in
                // UpdateReceivedStatus.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppNonConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(UpdateReceivedStatus));
            }
            if (mAchievementObject != null && Input.GetMouseButtonDown(0) && (mAchievementObject.HitTest(Input.mousePosition)))
            {
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Achievement, "Test_Displayed");
            }
        }

        // Runs only while the help page's back button exists, either on a click or on escape. It
        // rebuilds the menu objects that the help switch destroyed, reusing the already-sized
        // prefabs.
        if ((mBackButtonObject != null && Input.GetMouseButtonDown(0) && mBackButtonObject.HitTest(Input.mousePosition)) || (Input.GetKeyDown("escape") && mBackButtonObject != null))
        {
            Destroy(mBackButtonObject.gameObject);
            Destroy(mHelpPageObject.gameObject);

            
            mPlayTextureObject = Instantiate(mPlayTexture, mPlayTexture.transform.position, mPlayTexture.transform.rotation) as GUITexture;
            mHelpTextureObject = Instantiate(mHelpTexture, mHelpTexture.transform.position, mHelpTexture.transform.rotation) as GUITexture;
            mHighScoreTextureObject = Instantiate(mHighScoreTexture, mHighScoreTexture.transform.position, mHighScoreTexture.transform.rotation) as GUITexture;
            mShopObject = Instantiate(mShop, mShop.transform.position, mShop.transform.rotation) as GUITexture;
            flipSideObject = Instantiate(flipSide, flipSide.transform.position, flipSide.transform.rotation) as GUITexture;
            mGuiTextObject = Instantiate(mGuiText, mGuiText.transform.position, mGuiText.transform.rotation) as GUIText;
            mTuitorialOffObject = Instantiate(mTuitorialOff, mTuitorialOff.transform.position, mTuitorialOff.transform.rotation) as GUITexture;
            PlayerPrefs.SetInt("TUITORIALON", 0);
            if (AudioListener.volume == 1)
                mSoundOnObject = Instantiate(mSoundOn, mSoundOn.transform.position, mSoundOn.transform.rotation) as GUITexture;
            else if (AudioListener.volume == 0)
                mSoundOffObject = Instantiate(mSoundOff, mSoundOff.transform.position, mSoundOff.transform.rotation) as GUITexture;

            // A new text instance starts at the prefab's position and size, so the position, font
            // size and coin count are applied again here.
            mGuiTextObject.gameObject.transform.position=new Vector3(0.9f,0.21f , 1);
            mGuiTextObject.guiText.fontSize = 32*Screen.width/1024;
            mGuiTextObject.guiText.text = "" + mNumberOfCoins;

            // The remove-ads button is recreated only if it has not been bought, checked against
            // the current field rather than the value at startup.
            if (mRemoveAddValue == 0)
            {
                mRemoveAddObject = Instantiate(mRemoveAdd, mRemoveAdd.transform.position, mRemoveAdd.transform.rotation) as GUITexture;
            }

            mAchievementObject = Instantiate(mAchievement, mAchievement.transform.position, mAchievement.transform.rotation) as GUITexture;
            mCoinObject = Instantiate(mCoins, mCoins.transform.position, mCoins.transform.rotation) as GUITexture;
            ResetAlpha();
        }
        // Leaves the shop. Unlike help, WaitforShop destroyed the background, so it is recreated
        // here. The coin icon and coin text were kept on the shop page, so they are not recreated.
        if ((mShopBackButtonObject != null && Input.GetMouseButtonDown(0) && mShopBackButtonObject.HitTest(Input.mousePosition)) || (mShopBackButtonObject != null && Input.GetKeyDown("escape")))
        {

            Destroy(mShopBgObject.gameObject);
            Destroy(mInvisibilityObject.gameObject);
            Destroy(mBuycoinsObject.gameObject);
            Destroy(mDoller1Object.gameObject);
            Destroy(mDoller2Object.gameObject);
            Destroy(mDoller3Object.gameObject);
            Destroy(mDoller6Object.gameObject);
            Destroy(mShopBackButtonObject.gameObject);
            Destroy(mShopBackButtonObject.gameObject);
            Destroy(mBuyFor500CoinsObject.gameObject);
            Destroy( mSlowMotionShopObject.gameObject);
            Destroy(mBuyFor500CoinsObjectSlowPowerup.gameObject);

            mPlayTextureObject = Instantiate(mPlayTexture, mPlayTexture.transform.position, mPlayTexture.transform.rotation) as GUITexture;
            mHelpTextureObject = Instantiate(mHelpTexture, mHelpTexture.transform.position, mHelpTexture.transform.rotation) as GUITexture;
            mHighScoreTextureObject = Instantiate(mHighScoreTexture, mHighScoreTexture.transform.position, mHighScoreTexture.transform.rotation) as GUITexture;
            mShopObject = Instantiate(mShop, mShop.transform.position, mShop.transform.rotation) as GUITexture;
            mBackGroundTextureObject = Instantiate(mBackGroundTexture, mBackGroundTexture.transform.position, mBackGroundTexture.transform.rotation) as GUITexture;
            flipSideObject = Instantiate(flipSide, flipSide.transform.position, flipSide.transform.rotation) as GUITexture;
            mTuitorialOffObject = Instantiate(mTuitorialOff, mTuitorialOff.transform.position, mTuitorialOff.transform.rotation) as GUITexture;
            PlayerPrefs.SetInt("TUITORIALON", 0);
            if (AudioListener.volume == 1)
                mSoundOnObject = Instantiate(mSoundOn, mSoundOn.transform.position, mSoundOn.transform.rotation) as GUITexture;
            else if (AudioListener.volume == 0)
                mSoundOffObject = Instantiate(mSoundOff, mSoundOff.transform.position, mSoundOff.transform.rotation) as GUITexture;
            if (mRemoveAddValue == 0)
            {
                mRemoveAddObject = Instantiate(mRemoveAdd, mRemoveAdd.transform.position, mRemoveAdd.transform.rotation) as GUITexture;
            }
            mAchievementObject = Instantiate(mAchievement, mAchievement.transform.position, mAchievement.transform.rotation) as GUITexture;

            // Removes the filled level markers. The loops count down from each saved count, and
            // every index below the count was filled when the shop opened or when a level was
            // bought.
            for (int i = invisibleLife - 1; i >= 0; i--)
            {
                Destroy(fillTextureObject[i].gameObject);
            }


            for (int i = mSlowMotionLife - 1; i >= 0; i--)
            {
                Destroy(SlowMotionfillTextureObject[i].gameObject);
            }
            
             ResetAlpha();
        }

        // Shop buttons are checked outside the menu gate because they exist only while the menu
        // buttons are gone. Button doller6 sends ID "4", matching the fourth coin amount in
        // UpdateReceivedStatus.
        if (mDoller1Object != null && Input.GetMouseButtonDown(0) && mDoller1Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "1", new ExternalInterfaceHandler.ReceivedCallBack(UpdateReceivedStatus));
        }
        if (mDoller2Object != null && Input.GetMouseButtonDown(0) && mDoller2Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "2", new ExternalInterfaceHandler.ReceivedCallBack(UpdateReceivedStatus));
        }
        if (mDoller3Object != null && Input.GetMouseButtonDown(0) && mDoller3Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "3", new ExternalInterfaceHandler.ReceivedCallBack(UpdateReceivedStatus));
        }
        if (mDoller6Object != null && Input.GetMouseButtonDown(0) && mDoller6Object.HitTest(Input.mousePosition))
        {
            ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable, "4", new ExternalInterfaceHandler.ReceivedCallBack(UpdateReceivedStatus));
        }

        // Buying an invisibility level needs at least 500 coins and fewer than 5 levels. The
        // marker is drawn at the old count, then the count is raised. For example, with count 2
        // and 1200 coins, FillTexture(2) draws at x=75, the count becomes 3 and 700 coins are
        // saved.
        if (mBuyFor500CoinsObject != null && Input.GetMouseButtonDown(0) && mBuyFor500CoinsObject.HitTest(Input.mousePosition) && invisibleLife <= 4 && mNumberOfCoins >= 500)
        {
            FillTexture(invisibleLife);
            invisibleLife++;
            PlayerPrefs.SetInt("lifeleft", invisibleLife);
            PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins - 500);
            // The balance is read back from PlayerPrefs so the field matches the stored value
            // before the label is updated.
            mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
            mGuiTextObject.guiText.text = "" + mNumberOfCoins;
        }
        // Same purchase flow as invisibility, using the slow-motion count, key and marker row.
        if (mBuyFor500CoinsObjectSlowPowerup != null && Input.GetMouseButtonDown(0) && mBuyFor500CoinsObjectSlowPowerup.HitTest(Input.mousePosition) && mSlowMotionLife <= 4 && mNumberOfCoins >= 500)
        {
            SlowMotionFillTexture(mSlowMotionLife);
            mSlowMotionLife++;
            PlayerPrefs.SetInt("SlowMotionlifeleft", mSlowMotionLife);
            PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins - 500);
            mNumberOfCoins = PlayerPrefs.GetInt("CoinPurchaged");
            mGuiTextObject.guiText.text = "" + mNumberOfCoins;
        }

        #endregion


	}
    /// <summary>
    /// Dims the GUITexture under the pointer to alpha 0.25 and keeps a reference to it for later
    /// restoring. The three HitTest calls resolve to the same element within one frame.
    /// </summary>
    void changeAlpha()
    {
        mSelectedTexture = mGuiLayer.HitTest(Input.mousePosition).guiTexture;
        mSelectedColor = mGuiLayer.HitTest(Input.mousePosition).guiTexture.color;
        mSelectedColor.a = 0.25f;
        mGuiLayer.HitTest(Input.mousePosition).guiTexture.color = mSelectedColor;
    }
    /// <summary>
    /// Instantiates every shop-page element, each sized with the same screen ratios as the menu.
    /// The level markers are added afterwards by WaitforShop.
    /// </summary>
    void ShopPage()
    {

        mShopBg = Resources.Load("Shop/bg", typeof(GUITexture)) as GUITexture;
        mShopBg.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
        mShopBgObject = Instantiate(mShopBg, mShopBg.transform.position, mShopBg.transform.rotation) as GUITexture;
        
        //SlowMotion PowerUp

        mSlowMotionShop = Resources.Load("Shop/slowMotionPowerup", typeof(GUITexture)) as GUITexture;
        mSlowMotionShop.pixelInset = new Rect(-100 * mWidthRatio, 195 * mHeightRatio, 500 * mWidthRatio, 181 * mHeightRatio);
        mSlowMotionShopObject = Instantiate(mSlowMotionShop, mSlowMotionShop.transform.position, mSlowMotionShop.transform.rotation) as GUITexture;

       

        mBuyFor500CoinsSlowPowerup = Resources.Load("Shop/buyfor500coinsSlowMotion", typeof(GUITexture)) as GUITexture;
        mBuyFor500CoinsSlowPowerup.pixelInset = new Rect(40 * mWidthRatio, 215 * mHeightRatio, 310 * mWidthRatio, 50 * mHeightRatio);
        mBuyFor500CoinsObjectSlowPowerup = Instantiate(mBuyFor500CoinsSlowPowerup, mBuyFor500CoinsSlowPowerup.transform.position, mBuyFor500CoinsSlowPowerup.transform.rotation) as GUITexture;


        
        //Invisibility

        mInvisibility = Resources.Load("Shop/invisibility", typeof(GUITexture)) as GUITexture;
        mInvisibility.pixelInset = new Rect(-200 * mWidthRatio, 10 * mHeightRatio, 500 * mWidthRatio, 156 * mHeightRatio);
        mInvisibilityObject = Instantiate(mInvisibility, mInvisibility.transform.position, mInvisibility.transform.rotation) as GUITexture;

        mBuyFor500Coins = Resources.Load("Shop/buyfor500coins", typeof(GUITexture)) as GUITexture;
        mBuyFor500Coins.pixelInset = new Rect(-40 * mWidthRatio, 30 * mHeightRatio, 310 * mWidthRatio, 50 * mHeightRatio);
        mBuyFor500CoinsObject = Instantiate(mBuyFor500Coins, mBuyFor500Coins.transform.position, mBuyFor500Coins.transform.rotation) as GUITexture;


        //Buy Coins
        mBuycoins = Resources.Load("Shop/buycoins", typeof(GUITexture)) as GUITexture;
        mBuycoins.pixelInset = new Rect(-350 * mWidthRatio, -280 * mHeightRatio, 570 * mWidthRatio, 285 * mHeightRatio);
        mBuycoinsObject = Instantiate(mBuycoins, mBuycoins.transform.position, mBuycoins.transform.rotation) as GUITexture;
        
        
        mDoller1 = Resources.Load("Shop/doller1", typeof(GUITexture)) as GUITexture;
        mDoller1.pixelInset = new Rect( -325 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller1Object = Instantiate(mDoller1, mDoller1.transform.position, mDoller1.transform.rotation) as GUITexture;
        mDoller2 = Resources.Load("Shop/doller2", typeof(GUITexture)) as GUITexture;
        mDoller2.pixelInset = new Rect(-190 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller2Object = Instantiate(mDoller2, mDoller2.transform.position, mDoller2.transform.rotation) as GUITexture;
        mDoller3 = Resources.Load("Shop/doller3", typeof(GUITexture)) as GUITexture;
        mDoller3.pixelInset = new Rect(-55 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller3Object = Instantiate(mDoller3, mDoller3.transform.position, mDoller3.transform.rotation) as GUITexture;
        mDoller6 = Resources.Load("Shop/doller6", typeof(GUITexture)) as GUITexture;
        mDoller6.pixelInset = new Rect(80 * mWidthRatio, -250 * mHeightRatio, 117 * mWidthRatio, 172 * mHeightRatio);
        mDoller6Object = Instantiate(mDoller6, mDoller6.transform.position, mDoller6.transform.rotation) as GUITexture;


        mShopBackButton = Resources.Load("Shop/backButton", typeof(GUITexture)) as GUITexture;
        mShopBackButton.pixelInset = new Rect(-480 * mWidthRatio, 290 * mHeightRatio, 112 * mWidthRatio, 79 * mHeightRatio);
        mShopBackButtonObject = Instantiate(mShopBackButton, mShopBackButton.transform.position, mShopBackButton.transform.rotation) as GUITexture;

    }

    /// <summary>
    /// Runs at the end of the click's frame. It tears down the menu page, except the coin icon and
    /// text, then builds the shop and redraws one marker per owned level of each power-up.
    /// </summary>
    IEnumerator WaitforShop()
    {
        yield return new WaitForEndOfFrame();
        Destroy(mPlayTextureObject.gameObject);
        Destroy(mHighScoreTextureObject.gameObject);
        Destroy(mHelpTextureObject.gameObject);
        Destroy(mShopObject.gameObject);
        Destroy(mBackGroundTextureObject.gameObject);
        Destroy(flipSideObject.gameObject);
        Destroy(mAchievementObject.gameObject);
        
        // The extra null check covers the case where remove-ads was bought this session and its
        // button is already gone.
        if (mRemoveAddValue == 0 && mRemoveAddObject != null)
        {
            Destroy(mRemoveAddObject.gameObject);
        }

        if (mTuitorialOffObject != null)
        {
            Destroy(mTuitorialOffObject.gameObject);
        }
        if (mTuitorialOnObject != null)
        {
            Destroy(mTuitorialOnObject.gameObject);
        }
        if (AudioListener.volume == 1)
        {
            Destroy(mSoundOnObject.gameObject);
        }
        else if (AudioListener.volume == 0)
        {
            Destroy(mSoundOffObject.gameObject);

        }

        ShopPage();
        // For example, with invisibleLife 3, markers are drawn at slots 0, 1 and 2.
        for (int i = 0; i < invisibleLife; i++)
        {
            FillTexture(i);
        }

        for (int i = 0; i < mSlowMotionLife; i++)
        {
            SlowMotionFillTexture(i);
        }
        ResetAlpha();
    }
    /// <summary>
    /// Draws the invisibility marker for slot i, where i is 0 to 4. The slots sit at x = -40, 19,
    /// 75, 133 and 190, about 57 units apart, and are scaled by mWidthRatio.
    /// </summary>
    void FillTexture(int i)
    {
		float x =0f;        
        if(i== 0 )
        {
        	x=-40f;
        }
        if(i== 1 )
        {
        	x=19f;
        }
        if(i== 2 )
        {
        	x=75f;
        }
        if(i== 3 )
        {
        	x=133f;
        }
		if(i== 4 )
        {
        	x=190f;
        }
        // All slots load the same prefab and set its inset just before instantiating it, so each
        // copy keeps the inset it had when it was created.
        fillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
        fillTexture[i].pixelInset = new Rect(x * mWidthRatio, 86 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
        fillTextureObject[i] = Instantiate(fillTexture[i], fillTexture[i].transform.position, fillTexture[i].transform.rotation) as GUITexture;
    }

    /// <summary>
    /// Slow-motion row: every x is 100 more than the matching invisibility slot (60 against -40,
    /// 290 against 190), and the row sits at y 271 instead of 86.
    /// </summary>
    void SlowMotionFillTexture(int i)
    {
		float x =0f;
        if (i == 0)
        {
            x = 60f;
        }
        if (i == 1)
        {
            x = 119f;
        }
        if (i == 2)
        {
            x = 175f;
        }
        if (i == 3)
        {
            x = 233f;
        }
        if (i == 4)
        {
            x = 290f;
        }
		
        SlowMotionfillTexture[i] = Resources.Load("Shop/powerupfilled", typeof(GUITexture)) as GUITexture;
        SlowMotionfillTexture[i].pixelInset = new Rect(x * mWidthRatio, 271 * mHeightRatio, 55 * mWidthRatio, 23 * mHeightRatio);
        SlowMotionfillTextureObject[i] = Instantiate(SlowMotionfillTexture[i], SlowMotionfillTexture[i].transform.position, SlowMotionfillTexture[i].transform.rotation) as GUITexture;
    }

    /// <summary>
    /// Restores the recorded texture to alpha 0.5 and clears the dimmed flags. The null check
    /// covers the case where nothing has been dimmed yet.
    /// </summary>
    void ResetAlpha()
    {
        mSelectedColor.a = 0.5f;
        if (mSelectedTexture != null)
        {

            mSelectedTexture.color = mSelectedColor;
        }
        mbGUISelected = true;
        mbChangeAlpha = false;
    }

    /// <summary>
    /// Runs after the frame in which sound was turned off, so the new sound-off button cannot catch
    /// that same click.
    /// </summary>
    IEnumerator WaitSound()
    {
        yield return new WaitForEndOfFrame();
        mSoundOffObject = Instantiate(mSoundOff, mSoundOff.transform.position, mSoundOff.transform.rotation) as GUITexture;
        
    }
    /// <summary>
    /// Runs after the click's frame and swaps the "on" button for the "off" button, clearing the
    /// saved tutorial flag.
    /// </summary>
    IEnumerator OnTuitorial()
    {
        yield return new WaitForEndOfFrame();
        Destroy(mTuitorialOnObject.gameObject);
        mTuitorialOff = Resources.Load("MainMenuTexturePrefab/TuitorialOff", typeof(GUITexture)) as GUITexture;
        mTuitorialOff.pixelInset = new Rect(325 * mWidthRatio, -50 * mHeightRatio, 180 * mWidthRatio, 60 * mHeightRatio);
        mTuitorialOffObject = Instantiate(mTuitorialOff, mTuitorialOff.transform.position, mTuitorialOff.transform.rotation) as GUITexture;
        PlayerPrefs.SetInt("TUITORIALON", 0);
     
    }
    /// <summary>
    /// Adds the given coins to the balance. The key is first set to the amount, then the field adds
    /// that amount and the sum is stored. For example, 300 coins plus 1500 gives 1800 in both the
    /// field and PlayerPrefs.
    /// </summary>
    void IncreseCoins(int _noOfCoins)
    {
        PlayerPrefs.SetInt("CoinPurchaged", _noOfCoins);
        mNumberOfCoins = mNumberOfCoins + PlayerPrefs.GetInt("CoinPurchaged");
        PlayerPrefs.SetInt("CoinPurchaged", mNumberOfCoins);
        mGuiTextObject.guiText.text = "" + mNumberOfCoins;
    }
    /// <summary>
    /// Purchase callback; it acts only when result is exactly "true". The non-consumable purchase
    /// removes the ads button, saves the flag as 1 and grants 1500 coins. Consumable IDs "1" to "4"
    /// grant 1500, 6500, 25000 or 52000 coins, and any other ID is ignored.
    /// </summary>
    void UpdateReceivedStatus(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
    {
        if (result == "true")
        {
            switch (requestType)
            {
                case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
                    {
                        Destroy(mRemoveAddObject.gameObject);
                        PlayerPrefs.SetInt("RemoveAdd", 1);
                        mRemoveAddValue = PlayerPrefs.GetInt("RemoveAdd");
                        IncreseCoins(1500);
                        break;
                    }
                case eEXTERNAL_REQ_TYPE.InAppConsumable:
                    {
                        switch (requestedID)
                        {
                            case "1":
                                {
                                    IncreseCoins(1500);
                                    break;
                                }
                            case "2":
                                {
                                    IncreseCoins(6500);
                                    break;
                                }
                            case "3":
                                {
                                    IncreseCoins(25000);
                                    break;
                                }
                            case "4":
                                {
                                    IncreseCoins(52000);
                                    break;
                                }
                        }
                        break;
                    }
            }
        }
    }
}
