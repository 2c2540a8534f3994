using UnityEngine;

/// <summary>
/// The game's two scenes and the prefabs that need more than a blank placeholder, laid out in
/// code as the editor would hold them.
/// </summary>
public static class Scenes
{
	// The track is thin slabs with the camera at their height. The gap between slabs is just
	// wider than the runner's feet (0.2) with the physics' touch margin (0.001) on each side:
	// each slab is a new contact, and the feet leave one slab about as they reach the next, so
	// that a jump or flip is not lost to a step with no contact.
	const float kSlabTop = 0.02f, kSeam = 0.203f;
	static readonly Vector3 kZero = new Vector3(0, 0, 0);

	public static void Register()
	{
		Engine.AddScene("MainMenuScene", MainMenu);
		Engine.AddScene("Runner", Runner);
		Resources.Register("halo", Halo);
		Resources.Register("GUITEXTUREPREFAB/GameoverMenu", () => BelowScreen("GameoverMenu"));
		Resources.Register("GUITEXTUREPREFAB/Revive", () => BelowScreen("Revive"));
		Resources.Register("GUITEXTUREPREFAB/pausePopup", () => BelowScreen("pausePopup"));
	}

	// A popup that slides in from below, so that time stops only once it is in place.
	static GameObject BelowScreen(string name)
	{
		GameObject popup = new GameObject(name);
		popup.AddComponent<GUITexture>();
		popup.transform.position = new Vector3(0.5f, -0.5f, 0);
		return popup;
	}

	static GameObject Halo()
	{
		GameObject halo = new GameObject("halo");
		Place(halo, "shieldSphereInner1", 0, 0).AddComponent<Renderer>();
		Place(halo, "shieldSphereInner2", 0, 0).AddComponent<Renderer>();
		return halo;
	}

	static GameObject MainCamera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<GUILayer>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static void MainMenu()
	{
		MainCamera().AddComponent<MenuScript>();
	}

	static void Runner()
	{
		GameObject camera = MainCamera();
		camera.transform.position = new Vector3(5.11f, 0, -10);
		CameraHandler cameraHandler = camera.AddComponent<CameraHandler>();
		GameObject fallingPoint = Place(camera, "FallingPoint", 5.11f, -10);

		GameObject background = Place(camera, "Background", 5.11f, 0);
		backGroundScript backgroundScript = background.AddComponent<backGroundScript>();
		backgroundScript._CameraHandler = cameraHandler;
		backgroundScript.backGround = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			backgroundScript.backGround[i] = Place(background, "BackGround" + (i + 1), 5.11f + 16 * (i - 1), 0);
			backgroundScript.backGround[i].transform.localScale = new Vector3(12, 12, 0.01f);
		}

		GameObject runner = new GameObject("Runner");
		runner.transform.position = new Vector3(3.11f, kSlabTop, 0);
		runner.transform.eulerAngles = new Vector3(0, 90, 0);
		runner.AddComponent<Rigidbody>();
		// The tall body box comes first: it is the BoxCollider that a slide turns off. The low
		// feet box keeps the runner on the track.
		Box(runner, new Vector3(0, 1.05f, 0), new Vector3(0.5f, 1.1f, 0.5f), false);
		Box(runner, new Vector3(0, 0.25f, 0), new Vector3(0.2f, 0.5f, 0.2f), false);
		runner.AddComponent<Animation>().Play("Run");
		runner.AddComponent<AudioSource>();
		playerHandler handler = runner.AddComponent<playerHandler>();
		PlayerCollision collision = runner.AddComponent<PlayerCollision>();

		GameObject manager = new GameObject("GameManager");
		GamePlayGui gui = manager.AddComponent<GamePlayGui>();
		manager.AddComponent<Soundmanager>();
		PowerUps powerUps = manager.AddComponent<PowerUps>();
		ObstacleHandler obstacles = manager.AddComponent<ObstacleHandler>();
		Tuitorial tutorial = manager.AddComponent<Tuitorial>();

		GameObject detector = new GameObject("CoinDetector");
		detector.transform.position = new Vector3(-1.89f, 0, 0);
		Box(detector, kZero, new Vector3(0.5f, 3, 2), true);
		detector.AddComponent<Rigidbody>().isKinematic = true;
		detector.AddComponent<AudioSource>();
		detector.AddComponent<StopCoinRotation>();

		handler._speed = 6;
		handler._animationClip = Clip("slide", 1);
		handler.mCamerahandler = cameraHandler;
		handler._playerBase = new GameObject[20];

		collision._Cam = camera.GetComponent<Camera>();
		collision._DeathanimationClip = Clip("Death", 2);
		collision._powerUps = powerUps;
		collision.fallingPoint = fallingPoint;
		collision._RestartPosition = runner.transform.position;
		collision.mat = Asset<Material>("CoinCollected");

		gui.mPlayerCollision = collision;
		gui._PowerUps = powerUps;
		gui.mTuitorial = tutorial;
		gui.mStyle1 = new GUIStyle();
		gui.mStyle2 = new GUIStyle();
		gui.mStyle1ScoreMultiplayer = new GUIStyle();
		gui.mStyle2ScoreMultiplayer = new GUIStyle();
		gui._ScoreMultiplayerBar = Asset<Texture>("ScoreMultiplayerBar");
		gui.mat = collision.mat;
		gui._scoreText = Text("ScoreText", 0.75f, 0.91f);
		gui._HighScoreText = Text("HighScoreText", 0.95f, 0.8f);
		gui._BestScoreText = Text("BestScoreText", 0.715f, 0.86f);

		powerUps._playerHandler = handler;
		powerUps._CameraHandler = cameraHandler;
		powerUps._playerCollision = collision;
		powerUps.mObstacleHandler = obstacles;
		powerUps._player = runner;
		powerUps.mplayGui = gui;
		powerUps._transparentMaterial = new Material[] { Asset<Material>("shield0"), Asset<Material>("shield1"), Asset<Material>("shield2") };

		tutorial.mPlayer = runner;
		tutorial.mPlayerHandler = handler;
		tutorial.mCameraHandler = cameraHandler;
		tutorial.mPlayGUI = gui;
		tutorial._ArrowTexture = Asset<Texture>("Arrow");
		tutorial._PressHereToJump = Asset<Texture>("PressHereToJump");
		tutorial._PressHereToFlipDown = Asset<Texture>("PressHereToFlipDown");
		tutorial._PressHereToSlide = Asset<Texture>("PressHereToSlide");
		tutorial._PressHereToFlipUp = Asset<Texture>("PressHereToFlipUp");
		tutorial._YouAreReady = Asset<Texture>("YouAreReady");

		obstacles.mGameplayGui = gui;
		obstacles.mEasypattern = new GameObject[28];

		// The first stretch: twenty pieces of 5, holding at the tutorial's stops (x 14, 37, 46,
		// 68) something to jump over, to flip away from, to slide under and to flip back from.
		// It ends at 97 with a hole of 3 to jump, where a runner can fall off the track.
		for (int k = 0; k < 20; k++)
			handler._playerBase[k] = Slab(null, 5 * k, k < 19 ? 5 * k + 5 - kSeam : 97);
		System.Func<float, GameObject> piece = x => handler._playerBase[(int)(x / 5)];
		Coins(piece, 4, 13.5f, 0.3f);
		Obstacle(piece(16.5f), 2, 16.5f);
		Coins(piece, 21, 30, 0.3f);
		Obstacle(piece(39), 3, 39);
		Coins(piece, 40.5f, 44.5f, -0.3f);
		Obstacle(piece(48.5f), 0, 48.5f);
		Coins(piece, 50, 58, -0.3f);
		Obstacle(piece(70.5f), 1, 70.5f);
		Coins(piece, 75, 85, 0.3f);
		foreach (float x in new float[] { 5.5f, 22.5f, 42.5f, 60.5f, 77.5f })
			RestartPoint(piece(x), x);

		// The 28 patterns of 60 follow, each switched on 10 before the runner reaches it.
		for (int k = 0; k < 28; k++)
		{
			float x = 100 + 60 * k;
			GameObject pattern = new GameObject("Pattern" + k);
			pattern.transform.position = new Vector3(x, 0, 0);
			Slab(pattern, x, x + 60 - kSeam);
			RestartPoint(pattern, x + 5);
			Coins(p => pattern, x + 10, x + 15, 0.3f);
			Obstacle(pattern, k % 4, x + 30);
			Coins(p => pattern, x + 40, x + 45, -0.3f);
			pattern.SetActive(k == 0);
			obstacles.mEasypattern[k] = pattern;
		}
	}

	static GameObject Slab(GameObject parent, float from, float to)
	{
		GameObject slab = Place(parent, "RunningBase", (from + to) / 2, 0);
		slab.tag = "RunningBase";
		Box(slab, kZero, new Vector3(to - from, 2 * kSlabTop, 2), false);
		return slab;
	}

	// Kinds: 0 hangs under the slab to slide under, 1 stands under it to flip back from, 2 is low
	// on top to jump over, 3 is tall on top with thorns to flip away from. A jump marker is 3
	// before each.
	static void Obstacle(GameObject parent, int kind, float x)
	{
		if (kind == 0)
			Box(Place(parent, "Bar", x, -1.1f), kZero, new Vector3(0.5f, 0.6f, 1), false);
		if (kind == 1)
			Box(Place(parent, "Spikes", x, -kSlabTop - 1.5f), kZero, new Vector3(0.5f, 3, 1), false);
		if (kind == 2)
			Box(Place(parent, "Block", x, kSlabTop + 0.3f), kZero, new Vector3(0.5f, 0.6f, 1), false);
		if (kind == 3)
		{
			GameObject thorns = Place(parent, "Thorns", x, kSlabTop + 1.5f);
			thorns.AddComponent<Animation>().Play("Thorns");
			thorns.AddComponent<ModelAnimation>();
			Box(Place(thorns, "collider", x, kSlabTop + 1.5f), kZero, new Vector3(0.5f, 3, 1), false);
		}
		Box(Place(parent, "JumpPoint", x - 3, 1), kZero, new Vector3(0.5f, 2, 2), true).gameObject.tag = "jump";
	}

	static void RestartPoint(GameObject parent, float x)
	{
		Box(Place(parent, "RestartPoint", x, 0), kZero, new Vector3(0.2f, 3, 2), true).gameObject.tag = "Restartpoint";
	}

	static void Coins(System.Func<float, GameObject> parent, float from, float to, float y)
	{
		for (int i = 0; from + i * 0.5f <= to; i++)
		{
			float x = from + i * 0.5f;
			GameObject coin = Place(parent(x), "Coin_01", x, y);
			Box(coin, kZero, new Vector3(0.4f, 0.4f, 0.4f), true);
			coin.AddComponent<Renderer>();
			coin.AddComponent<CoinCollision>();
		}
	}

	// A new object at the world point (x, y), under parent when there is one.
	static GameObject Place(GameObject parent, string name, float x, float y)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static BoxCollider Box(GameObject g, Vector3 center, Vector3 size, bool trigger)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	static GUIText Text(string name, float x, float y)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		return g.AddComponent<GUIText>();
	}

	static T Asset<T>(string name) where T : Object, new()
	{
		T asset = new T();
		asset.name = name;
		return asset;
	}

	static AnimationClip Clip(string name, float length)
	{
		AnimationClip clip = Asset<AnimationClip>(name);
		clip.length = length;
		return clip;
	}
}
