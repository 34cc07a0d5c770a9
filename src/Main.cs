/*
 * Central MonoBehaviour that boots the game, picks a device profile from the screen size and play
 * mode, and builds each level. Start forces Release and Desktop modes, sets the camera and timing,
 * creates the tutorial, menu, level-select and game-level handlers, and layers the sprite managers
 * by depth. It then schedules repeating checks and calls LevelStart. LevelStart first unloads
 * unused assets, then LevelStart_Continue loads materials chosen by level number and device flags,
 * builds the level and resets counters. Mouse input is mapped into a 960x640 game area and handed
 * to whichever handler mouseState selects. Desktop window and fullscreen switching store their
 * result in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public partial class Main : MonoBehaviour {
	/// <summary>
	/// Start always sets this to Release, so the debug text is moved far off screen.
	/// </summary>
	public BuildMode buildMode;
	
	/// <summary>
	/// Start always sets this to Desktop, which decides screen size, device flags, mouse scaling,
	/// frame creation and option loading.
	/// </summary>
	public PlayMode playMode;
	
	/// <summary>
	/// Native entry point linked from "__Internal"; ShowAppirater calls it only outside the editor.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("__Internal")]
	public static extern void Appirater_AppLaunched(bool bForceUp);
	
	/// <summary>
	/// Chooses which screen handler gets mouse events; LevelStart_Continue sets it to gameLevel for
	/// any level of 1 or more.
	/// </summary>
	public MouseState mouseState;
	
	private int blink = 0;
	
	private bool swingLeft = true;
	
	public bool bMenuUp;
	
	private bool sparkling;
	
	public CrystalUnityBasic crystal;
	
	public GlobalConstants globals = new GlobalConstants();
	
	public Vector2 scrollPosition = Vector2.zero;
	
	public GUIText txtDebug ;
	
	public ShowHint showHint;
	
	public TutorialScreen tutorialScreen;
	
	public MenuScreen menuScreen;
	
	public GameLevel gameLevel;
	
	public LevelSelect levelSelect;
	
	public CameraFadeNew cameraFade;
	
	public CameraDrag cameraDrag;
	
	public BitmapFont bf;
	
	public BitmapFontSmall bfs;
	
	public SpriteObject so ;
	
	public SpriteObject bg1 ;
	
	public SpriteObject bg2 ;
	
	public SpriteObject bg3 ;
	
	public UIButton ui;
	
	public bool newGameOrTut;
	
	public bool stopcounting;
	
	public bool levelEnded;
	
	public bool boxesMoving;
	
	public bool tapAlphaFlip;
	
	public float tapAlpha;
	
	public bool keepTapping;
	
	public bool bOptMusic = true;
	
	public bool bOptSound = true;
	
	public bool isIpad;
	
	public bool isIphone;
	
	public bool isIphone4;
	
	public bool isMultiScreenHoriz;
	
	public bool isMultiScreenVert;
	
	public bool bDraggable;
	
	public bool countingUpScore;
	
	public bool isHighScoreUp;
	
	public bool winTimeAdded;
	
	public bool isAuthenticated;
	
	public bool containsMovingPlat;
	
	public bool isMenuAnimating;
	
	public bool isIpadFrameCreated;
	
	/// <summary>
	/// Read by LevelStart_Continue: 0 turns GUI layout on and may create the frame, 1 and up are
	/// played levels, 62 and up wrap to 0, and negative values pick other material sets.
	/// </summary>
	public int level = 1;
	
	/// <summary>
	/// 1 on the 480-wide profile, 2 on the iPad and iPhone4 profiles; Desktop mode always ends on
	/// the iPhone4 profile.
	/// </summary>
	public int gameScale = 1;
	
	public int UID;
	
	public int greensLeft;
	
	public int greensCreated;
	
	public int redsCreated;
	
	public int lightRedsCreated;
	
	public int gemsFound;
	
	public int gemsCreated;
	
	public int levelLastPlayed;
	
	public int highestLevel = 1;
	
	public int levelRetrys;
	
	/// <summary>
	/// Reset in LevelStart_Continue to redsCreated plus lightRedsCreated.
	/// </summary>
	public int redsLeft = 1;
	
	public LinkedSpriteManager smIconMap;
	
	public LinkedSpriteManager smIconMap2;
	
	public LinkedSpriteManager smGameObjects;
	
	public LinkedSpriteManager smGameObjects2;
	
	public LinkedSpriteManager smBackgrounds;
	
	public LinkedSpriteManager smBackgroundEffects;
	
	public LinkedSpriteManager smAlphaFade;
	
	public LinkedSpriteManager smIpadFrame;
	
	public GameObject chainPrefab;
	
	public GameObject chainPrefabHD;
	
	public GameObject confettiPrefab;
	
	public GameObject emptyObjectPrefab; 
	
	public GameObject greenBoxPrefab;
	
	public GameObject greenBallPrefab;
	
	public GameObject blueBoxPrefab; 
	
	public GameObject redBoxPrefab;
	
	public GameObject orangeBoxPrefab;
	
	public GameObject greyBoxPrefab; 
	
	public GameObject woodPlatformPrefab;
	
	public GameObject woodPlatformSPrefab;
	
	public GameObject woodPlatformBPrefab;
	
	public GameObject woodBoxPrefab;
	
	public GameObject metalPlatformPrefab;
	
	public GameObject metalPlatformBPrefab;
	
	public GameObject gem1Prefab;
	
	public GameObject gems23Prefab;
	
	public GameObject backgroundObject;

	public float winTime = 2.5f;
	
	public ArrayList gameBoxes;
	
	public ArrayList uiButtons;
	
	public ArrayList uiNumbers;
	
	public ArrayList uiNumbersSmall;
	
	public ArrayList alMovesWithCamera;
	
	/// <summary>
	/// Start allocates this and arIsLevelLoaded with 8 entries each.
	/// </summary>
	public bool[] isTutorialDone;
	
	public bool[] arIsLevelLoaded;
	
	public bool bDesktopResolution;
	
	public Vector3 xy;
	
	public float parAndGemsBonus;
	
	public float parBonus;
	
	public float timeBonus;
	
	public float gemsBonus;
	
	public float time;
	
	public float startTime;
	
	public float finishTime;
	
	public float score;
	
	public int par;

	public float parTime;

	public int moves;

	public int storedMoves;
	
	Vector3 screenPosTL;
	
	Vector3 screenPosBR;
	
	float gaWidth;
	
	float gaHeight;
	
	/// <summary>
	/// Used both as the InvokeRepeating period for DisplayFPS2 and as the first value of timeleft.
	/// </summary>
	private float fpsUpdateInterval = 0.5f;
	
	public BitmapFont fpsFont;
	
	private float fpsX;
	
	private float fpsY;
	
	private float   accum   = 0;
	
	private float      frames  = 0; // Frames drawn over the interval
	
	private float   timeleft; // Left time for current interval
	
	/// <summary>
	/// Start of the current FPS window; DisplayFPS2 moves it forward on each call.
	/// </summary>
	private float lasttime;
	
	public float currentFPS;

	private float fpsTime;
	
	private int fps;
	
	/// <summary>
	/// Background music position saved on pause and restored on resume.
	/// </summary>
	private float pauseTime;
	
	private int greenSex;

	public AudioSource audioSource;
	
	public AudioSource bgAudioSource;
	
	public AudioSource asCoinSound;

	public AudioClip squak;
	
	public AudioClip stone;
	
	public AudioClip mummy;
	
	public AudioClip treasure;
	
	public AudioClip skeleton;
	
	public AudioClip disintegrate;
	
	public AudioClip hit1;
	
	public AudioClip hit2;
	
	public AudioClip hit3;
	
	public AudioClip hit4;
	
	public AudioClip hit5;
	
	public AudioClip hit6;
	
	public AudioClip gem;

	public AudioClip gemCatch;
	
	public AudioClip egyptWin; 
	
	public AudioClip egyptDrumroll;
	
	public AudioClip egyptLose;
	
	public AudioClip coins;
	
	public float fScreenRatio;
	
	public bool bLevelLoaded;
	
	/// <summary>
	/// Default angle used by the CreateBox overload that takes no angle argument.
	/// </summary>
	public int angle;
	public int screenx;
	public int screeny;
	public string objName;
	public SpriteObject.Directions direction;
	
	private GameObject prefab;
	
	private bool hasSoundFX;
	
	private Block createBoxBlock;
	
	private static readonly long[] AchievementList = new long[] { 1078827122L, 936021632L, 1078713947L, 936130428L, 936112992L, 936177480L, 936131953L, 936186000L, 1078740877L, 1100612198L, 936097925L, 1078794306L, 1078775497L, 936139937L, 1078761720L, 936156416L, 936141498L, 1078727614L, 936225574L };
	
	int sssi;
	
	Texture2D texSplash;
	
	public bool bShowBranding;
	
	int lsi;

	private float levelSelectAlpha;

	private SpriteObject introText;

	int oei;
	
	float outroTextAlpha;

	int iei;
	
	float introTextAlpha;

	BoxCollider gameBoxCollider;

	int spi;
	GameObject spGameObject;
	string spObjectName;

	SphereCollider gameSphereCollider;

	int ssi;
	GameObject ssGameObject;
	string ssObjectName;

	int tbei;
	int tbepi;
	float titleTextScale;
	
	int cbfi;
	public GameObject lightObject;
	GameObject gemLight;

	SpriteObject tutBackground;

	int msi;
	public bool isIntroScrolling;
	public bool isIntroScrollingSkipped;

	bool bgMusicPlaying;
	
	GameMusic gmCurrent;

	int ctcti;
	SpriteObject ctctSprite;
	int ctei;

	public int tutLevel;
	
	public SpriteObject tutorialText;
	
	public SpriteObject tutorialTextBig;
	
	public SpriteObject tutorialArrow;

	public SpriteObject soTutorialSprite1;
	
	public SpriteObject soTutorialSprite2;
	
	public SpriteObject soTutorialSprite3;

	public bool isTutorial = false;

	int levelDigit1;

	int levelDigit2;

	int parDigit1;

	int parDigit2;

	public BitmapFontSmall bf1;

	public BitmapFontSmall bf2;
	
	public BitmapFontSmall parNum;

	string parNumString;
	
	public BitmapFontSmall parNum2;
	
	public UIButton uiBack;
	
	public UIButton uiReset;

	public SpriteObject uiBarSO;
	
	public SpriteObject uiBarTextSO;
	
	SpriteObject spinner;
	
	int csi;
	
	public bool bCheckingSpinnerSpinning;
	
	SpriteObject menuSprite;
	
	UIButton menuLevelSelect;
	
	UIButton menuCrystal;
	
	UIButton menuQuit;
	
	UIButton menuBack;
	
	UIButton menuSkip;

	int createMenui;
	
	Vector3 cameraOffSet = new Vector3(0, 0, 0);
	
	SpriteObject heavyRedBox;
	
	public SpriteObject cursor;
	
	int aci2;
	int aci;
	
	int cei;
	int explosionX;
	int explosionY;
	ConfigurableJoint ceJoint;
	
	int cgi;
	ConfigurableJoint cgJoint;
	
	bool bGemReleased = false;
	
	SpriteObject soGemReleased;
	
	public SpriteObject frameLeft;
	
	public SpriteObject frameRight;
	
	public SpriteObject frameTop;
	
	public SpriteObject frameBottom;
	
	public GameObject frameBlock;
	
	public GameObject blackFrameLeft;
	
	public GameObject blackFrameRight;
	
	public GameObject blackFrameTop;
	
	public GameObject blackFrameBottom;

	int cfi;
	ConfigurableJoint cfJoint;

	ConfigurableJoint cdJoint;
	
	bool bWiggling;
	
	SpriteObject cwWiggle;
	
	int bi;
	SpriteObject bSprite;
	bool bFound;
	int uii;
	UIButton uiButton;
	bool uiFound;

	int cbi;
	SpriteObject gbSprite;
	
	int cpbi;
	SpriteObject cpbSprite1;
	SpriteObject cpbSprite2;
	
	int ti;
	Touch touch ;
	int cmi;
	SpriteObject cmSprite;
	
	bool gemWasFound;

	Ray ryMouse;
	
	bool bTimeMouseContinue;

	int sgi;
	SpriteObject sgSprite;
	int suri;
	UIButton surButton;
	int sci;
	bool drumRollOccured;
	float finalScore;
	int cli;
	UIButton clButton;
	
	UIButton play;
	
	UIButton closeLevelStatsPopup;
	
	UIButton lspLastButton;
	
	SpriteObject levelStatsBackground;
	
	BitmapFont lspScore;
	
	BitmapFont lspPar;
	
	BitmapFont lspGems;
	
	BitmapFont lspParLevel;
	
	BitmapFont lspGemsLevel;
	
	float lspButtonX;
	
	float lspButtonY;

	int lcui;
	SpriteObject lcuSprite;
	int calmwci;
	Transform calmwcTransform;
	UIButton ucuButton;
	BitmapFont ucuNumber;
	BitmapFontSmall ucuNumberSmall;
	public int ucui;
	int dpagi;
	UIButton dpagButton;
	
	string leaderBoardID;
	int ssli;
	bool allTimeMet;
	bool allParMet;
	bool allGemsMet;
	string scoreToDraw;
	string movesToDraw;
	string parMovesToDraw;
	string timeToDraw2;
	string timeToDraw1;
	string gemsToDraw;
	string gemsCollectedToDraw;
	private float drawScoreOffset;
	private BitmapFont scoreBitmapFont1;
	public int scoreCountTimer;

	bool creatingMovingPlatform;
	
	public bool swingingRopeClicked = false;
	
	public bool swingingRopeClickedToWin = false;
	
	SpriteObject swingingBox;
	
	int csri;
	
	int csri2;
	
	int csri3;
	
	bool swingRight = false;
	
	int swingingNumber = 0;
	
	float swingingVelocityLast;

	int iColor;

	int iPieces;

	int cci;
	int cci2;
	
	int confettiColor;
	
	public bool bConfetti = false;

	int sfi;
	int sfi2;
	
	int origHeight;
	int origWidth;
	int origX;
	int origY;
	
	public bool bConfirmNewGame = false;
	public bool bShowOptionsMenu = false;
	
	public bool bOptFullscreen = false;
	
	Rect wRect;
	Rect nRect;
	
	public bool bShowPlayMenu = false;
	
	public bool bShowAchievements;
	
	public bool bShowWindowSmallMessage = false;
	bool bShowFullscreenInfo = false;
	
	bool bShowAchievement= false;
	string guiAchievementDescription ;
	float fShowAchievementEnd;
	float fYAchievement = 0.0f;
	
	public string sGUIToolTip;
	
	UIButton guiSprite;
	
	int guii;
	
	Rect r;
	
	RaycastHit rcHit = new RaycastHit();
	Vector3 lastxy = new Vector3(0, 0, 0);

	/// <summary>
	/// Has an empty body; Start calls it before its first yield.
	/// </summary>
	void DoiPhoneInit()
	{
	}

	/// <summary>
	/// Coroutine, so the setup after the yields runs on later frames.
	/// </summary>
	IEnumerator Start()
	{
		buildMode = BuildMode.Release;
		playMode = PlayMode.Desktop;
		// Start just set Release, so this branch always runs.
		if (buildMode != BuildMode.Debug)
		{
			txtDebug.transform.position = new Vector3(-100000, -100000, 0);
		}
		DoiPhoneInit();
		// Screen size is read only after one frame plus 0.1 s have passed.
		yield return null;
		yield return new WaitForSeconds(0.1f);
		useGUILayout = true;
		globals.rscreenwidth = Screen.width;
		globals.rscreenheight = Screen.height;
		// On Android the camera aspect is fixed at 1.5 and globals.screenwidth/height are not set
		// here; elsewhere the logical area is 960x640 in Desktop mode or the real screen
		// otherwise.
		if (Application.platform == RuntimePlatform.Android)
		{
			Camera.main.aspect = 1.5f;
		}
		else
		{
			if (playMode == PlayMode.Desktop)
			{
				globals.screenwidth = 960;
				globals.screenheight = 640;
			}
			else
			{
				globals.screenwidth = Screen.width;
				globals.screenheight = Screen.height;
			}
			Camera.main.ResetAspect();
		}
		bLevelLoaded = false;
		// Later checks overwrite earlier ones, so the last match wins: width 1024 in Desktop mode
		// sets isIpad, then the third check clears it and sets isIphone4.
		if (Screen.width == 1024)
		{
			isIpad = true;
			isIphone = false;
			isIphone4 = false;
		}
		if (Screen.width == 480 || Application.platform == RuntimePlatform.Android)
		{
			isIphone = true;
			isIpad = false;
			isIphone4 = false;
		}
		if (Screen.width == 960 || playMode == PlayMode.Desktop)
		{
			isIphone4 = true;
			isIphone = false;
			isIpad = false;
		}
		// Both branches set the same 0.02 s step; if no flag is set, fixedDeltaTime keeps its
		// project value.
		if (isIphone)
		{
			Time.fixedDeltaTime = 0.02f;
		}
		if (isIpad || isIphone4)
		{
			Time.fixedDeltaTime = 0.02f;
		}
		gameBoxes = new ArrayList();
		uiButtons = new ArrayList();
		uiNumbers = new ArrayList();
		uiNumbersSmall = new ArrayList();
		alMovesWithCamera = new ArrayList();
		isTutorialDone = new bool[8];
		arIsLevelLoaded = new bool[8];
		crystal = CrystalUnityBasic.singleton;
		// The singleton may be missing; the setting is applied only when it exists.
		if (!crystal)
		{
			Debug.Log("1-WTF CRYSTAL!!?!");
		}
		if (crystal)
		{
			crystal.ActivateCrystalSetting(CrystalUnityBasic.CrystalSetting.AdvertisementVisiblity, "YES");
		}
		tutorialScreen = new TutorialScreen();
		menuScreen = new MenuScreen();
		gameLevel = new GameLevel();
		levelSelect = new LevelSelect();
		// All four handlers are created first, then each gets this controller through Init.
		tutorialScreen.Init(this);
		menuScreen.Init(this);
		levelSelect.Init(this);
		gameLevel.Init(this);
		// LevelStart_Continue calls FadeIn on this, so it must be found on the main camera.
		cameraFade = (CameraFadeNew)Camera.main.GetComponent("CameraFadeNew");
		alMovesWithCamera.Add(Camera.main.transform);
		// Managers are layered by Z, from backgrounds at 70 to the iPad frame at -190; the camera
		// is placed at z -200.
		smBackgrounds.transform.position = new Vector3(0, 0, 70);
		smBackgroundEffects.transform.position = new Vector3(0, 0, -80);
		smIconMap.transform.position = new Vector3(0, 0, -90);
		smIconMap2.transform.position = new Vector3(0, 0, -89);
		smGameObjects.transform.position = new Vector3(0, 0, 0);
		smGameObjects2.transform.position = new Vector3(0, 0, 0);
		smAlphaFade.transform.position = new Vector3(0, 0, -91);
		smIpadFrame.transform.position = new Vector3(0, 0, -190);
		audioSource.volume = 0.3f;
		// Each profile centres the camera on its logical area (240,160 / 512,384 / 480,320); the
		// orthographic size is half of the visible height, and the 480-wide branch leaves it
		// unchanged.
		if (isIphone)
		{
			transform.position = new Vector3(240, 160, 0);
			Camera.main.transform.position = new Vector3(240, 160, -200);
			audioSource.transform.position = Camera.main.transform.position;
			bgAudioSource.transform.position = Camera.main.transform.position;
			gameScale = 1;
		}
		if (isIpad)
		{
			LoadMaterial(smIpadFrame, "mat_iPadFrameHD");
			transform.position = new Vector3(512, 384, 0);
			Camera.main.transform.position = new Vector3(512, 384, -200);
			Camera.main.orthographicSize = 384;
			audioSource.transform.position = Camera.main.transform.position;
			bgAudioSource.transform.position = Camera.main.transform.position;
			gameScale = 2;
		}
		if (isIphone4)
		{
			Camera.main.ResetAspect();
			Camera.main.orthographicSize = 320;
			transform.position = new Vector3(480, 320, 0);
			Camera.main.transform.position = new Vector3(480, 320, -200);
			audioSource.transform.position = Camera.main.transform.position;
			bgAudioSource.transform.position = Camera.main.transform.position;
			gameScale = 2;
		}
		if (playMode == PlayMode.Desktop)
		{
			bDesktopResolution = true;
			Debug.Log("Fullscreen: " + PlayerPrefs.GetInt("Fullscreen", 1));
			LoadOptions();
		}
		// FPS is sampled every 0.5 s, starting after 0.5 s.
		InvokeRepeating("DisplayFPS2", 0.5f, fpsUpdateInterval);
		timeleft = fpsUpdateInterval;
		lasttime = Time.time;
		isAuthenticated = false;
		// These periodic jobs are started by method name, so renaming a target method stops it
		// from being called without a compile error.
		InvokeRepeating("UICleanup", 1, 0.1f);
		InvokeRepeating("BoxesCleanup", 1, 0.1f);
		InvokeRepeating("CheckBoxPosition", 1, 0.2f);
		InvokeRepeating("SetSetFaces", 2, 0.5f);
		InvokeRepeating("CheckEndLevel", 2, 1.5f);
		CreateLight();
		// Level setup goes on after the asset unload; see LevelStart_ResourcesUnload.
		LevelStart();
	}

	/// <summary>
	/// Keeps the full 960-unit width visible on screens narrower than 3:2. For 1024x768 the ratio
	/// is 1.333, so the size is 960/1024*384 = 360. Screen.height/2 is integer division, so odd
	/// heights round down. At 1.5 or wider the size stays 320, which shows 640 units of height, and
	/// wider screens show extra width.
	/// </summary>
	public void DoOrthographicCalc()
	{
		fScreenRatio = (float)Screen.width / Screen.height;
		Debug.Log("New Resolution: " + Screen.width + " x " + Screen.height + " Ratio: " + fScreenRatio);
		if (fScreenRatio < 1.5f)
		{
			Camera.main.orthographicSize = 960f / Screen.width * (Screen.height / 2);
		}
		else
		{
			Camera.main.orthographicSize = 320;
		}
	}

	/// <summary>
	/// Waits to the end of the frame before reading Screen values, then recomputes the camera and
	/// black frame. It stores the fullscreen flag under both "Fullscreen" and the Screenmanager
	/// keys, plus the current width and height.
	/// </summary>
	public IEnumerator ResetDesktopScreenCR()
	{
		yield return new WaitForEndOfFrame();
		DoOrthographicCalc();
		CreateBlackFrame();
		if (Screen.fullScreen)
		{
			PlayerPrefs.SetInt("Fullscreen", 1);
			PlayerPrefs.SetInt("Screenmanager Is Fullscreen mode", 1);
		}
		else
		{
			PlayerPrefs.SetInt("Fullscreen", 0);
			PlayerPrefs.SetInt("Screenmanager Is Fullscreen mode", 0);
		}
		PlayerPrefs.SetInt("Screenmanager Resolution Width", Screen.width);
		PlayerPrefs.SetInt("Screenmanager Resolution Height", Screen.height);
		Debug.Log("Save Pref Fullscreen: " + PlayerPrefs.GetInt("Fullscreen"));
	}

	public void ResetDesktopScreen()
	{
		StartCoroutine(ResetDesktopScreenCR());
	}

	/// <summary>
	/// Picks a listed resolution of at least 960x640 whose ratio is closest to 1.5. bestDiff starts
	/// at 2, so the first qualifying entry is taken, and a tie keeps the earlier one. With
	/// 1920x1080 (diff 0.278) and 1440x960 (diff 0) listed, 1440x960 wins. If none qualify, index 0
	/// is used.
	/// </summary>
	public void SetFullscreen()
	{
		Resolution[] resolutions = Screen.resolutions;
		int index = 0;
		int bestIndex = 0;
		float ratio, diff;
		float bestDiff = 2;
		foreach (Resolution res in resolutions)
		{
			if (res.width >= 960 && res.height >= 640)
			{
				ratio = (float)res.width / res.height;
				diff = Mathf.Abs(1.5f - ratio);
				if (diff < bestDiff)
				{
					bestIndex = index;
					bestDiff = diff;
					Debug.Log(res.width + "x" + res.height + " = " + ratio);
				}
			}
			index++;
		}
		// The resolution changes only if the game is not already fullscreen at that size; the
		// layout is refreshed either way.
		if (!Screen.fullScreen || Screen.width != resolutions[bestIndex].width || Screen.height != resolutions[bestIndex].height)
		{
			Debug.Log("FullScreen Change: " + resolutions[bestIndex].width + "x" + resolutions[bestIndex].height);
			Screen.SetResolution(resolutions[bestIndex].width, resolutions[bestIndex].height, true);
		}
		ResetDesktopScreen();
	}

	/// <summary>
	/// Switches to a 960x640 window unless already there, then refreshes the layout.
	/// </summary>
	public void SetWindow()
	{
		if (Screen.fullScreen || Screen.width != 960 || Screen.height != 640)
		{
			Screen.SetResolution(960, 640, false);
		}
		ResetDesktopScreen();
	}

	public void ToggleFullscreen()
	{
		// In the editor only the layout is recomputed; resolution is not changed.
		if (Application.isEditor)
		{
			ResetDesktopScreen();
			return;
		}
		if (!Screen.fullScreen)
		{
			SetFullscreen();
		}
		else
		{
			SetWindow();
		}
	}

	/// <summary>
	/// Runs a garbage collection, then yields until UnloadUnusedAssets finishes.
	/// LevelStart_Continue therefore runs on a later frame, and the level is not built yet when
	/// LevelStart returns.
	/// </summary>
	public IEnumerator LevelStart_ResourcesUnload()
	{
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
		AsyncOperation ao = Resources.UnloadUnusedAssets();
		yield return ao;
		LevelStart_Continue();
	}

	public void LevelStart()
	{
		StartCoroutine(LevelStart_ResourcesUnload());
	}

	/// <summary>
	/// Loads the material from Resources by name; on failure it logs and still assigns the null
	/// material to the renderer.
	/// </summary>
	public void LoadMaterial(LinkedSpriteManager sm, string material)
	{
		sm.material = (Material)Resources.Load(material);
		if (sm.material == null)
		{
			Debug.Log("**FIX** Error Loading Material: " + material);
		}
		sm.renderer.material = sm.material;
	}

	public void LevelStart_Continue()
	{
		levelEnded = false;
		// GUI layout is off outside Desktop mode, except on level 0.
		if (playMode != PlayMode.Desktop)
		{
			useGUILayout = false;
		}
		if (level == 0)
		{
			useGUILayout = true;
		}
		if (level >= 1)
		{
			mouseState = MouseState.gameLevel;
		}
		// This runs after the mouseState check, so level 62 leaves mouseState at gameLevel and
		// becomes level 0.
		if (level >= 62)
		{
			level = 0;
		}
		// The World2 and World3 backgrounds load only when neither HD flag is set; Desktop mode
		// always sets isIphone4, so it never takes these.
		if (level >= 21 && level <= 40 && !isIpad && !isIphone4)
		{
			LoadMaterial(smBackgrounds, "mat_World2");
		}
		if (level >= 41 && level <= 60 && !isIpad && !isIphone4)
		{
			LoadMaterial(smBackgrounds, "mat_World3");
		}
		if (isIphone4 || isIpad)
		{
			if (level > 0)
			{
				LoadMaterial(smBackgroundEffects, "mat_World3HD1");
				LoadMaterial(smGameObjects, "mat_World3HD1");
				LoadMaterial(smIconMap2, "mat_IconMapHD2");
				LoadMaterial(smGameObjects2, "mat_World3HD1");
				LoadMaterial(smAlphaFade, "mat_alphaSpriteSheetHD");
			}
			if (level <= -10)
			{
				LoadMaterial(smAlphaFade, "mat_finaleHD");
				LoadMaterial(smBackgrounds, "_matEmpty");
			}
			// The HD range starts at -1, so level 0 loads none of these; the non-HD range below
			// includes 0. Both ranges skip -4, -5 and -6.
			if (level <= -1 && level >= -9 && level != -6 && level != -5 && level != -4)
			{
				LoadMaterial(smIconMap2, "mat_IconMapHD2");
				LoadMaterial(smAlphaFade, "mat_alphaSpriteSheetHD");
			}
		}
		else
		{
			if (level > 0)
			{
				LoadMaterial(smBackgroundEffects, "mat_tutorials");
				LoadMaterial(smGameObjects, "mat_GameObjects");
				LoadMaterial(smAlphaFade, "mat_alphaGameSheet");
				LoadMaterial(smIconMap, "mat_iconmap");
			}
			if (level <= 0 && level >= -9 && level != -6 && level != -5 && level != -4)
			{
				LoadMaterial(smIconMap, "mat_iconmap");
				LoadMaterial(smAlphaFade, "mat_alphaMenuSheet");
			}
			if (level <= -10)
			{
				LoadMaterial(smAlphaFade, "mat_finale");
				LoadMaterial(smBackgrounds, "_matEmpty");
			}
			if (level == -7)
			{
				LoadMaterial(smBackgrounds, "mat_finale");
			}
		}
		// The frame is built once, on level 0: a black frame in Desktop mode, otherwise the
		// 1024x768 frame.
		if (isIpad || playMode == PlayMode.Desktop)
		{
			if (level == 0 && !isIpadFrameCreated)
			{
				if (playMode == PlayMode.Desktop)
				{
					CreateBlackFrame();
				}
				else
				{
					CreateFrame(1024, 768, 32, 64);
				}
				isIpadFrameCreated = true;
			}
		}
		containsMovingPlat = false;
		// Order matters: scrolling state, background, objects, pars, then the intro coroutine.
		SetHorizontalVerticalScrollingState();
		CreateBackgroundSprite();
		CreateGameObjects();
		SetPars();
		StartCoroutine(MultiScreenIntro());
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
		// Remaining counts are taken from the created counts only after the level objects are
		// built.
		redsLeft = redsCreated + lightRedsCreated;
		greensLeft = greensCreated;
		stopcounting = false;
		winTimeAdded = false;
		cameraFade.FadeIn(1);
		// Level timing is measured from here; bLevelLoaded is set last, once setup is complete.
		startTime = Time.time;
		bLevelLoaded = true;
	}

	/// <summary>
	/// In the editor it logs the flag instead of calling the native function.
	/// </summary>
	public void ShowAppirater(bool bForceUp)
	{
		if (!Application.isEditor)
		{
			Appirater_AppLaunched(bForceUp);
		}
		else
		{
			Debug.Log("Appirater_AppLaunched: " + bForceUp);
		}
	}

	/// <summary>
	/// Only logs; it unloads nothing.
	/// </summary>
	public void ResourcesUnload()
	{
		Debug.Log("Ignoring ResourcesUnload()");
	}

	/// <summary>
	/// FPS is the frame count divided by the elapsed time, scaled by timeScale. For example, 30
	/// frames in 0.5 s gives 1/(0.5/30) = 60. The fps field keeps the value truncated to an
	/// integer.
	/// </summary>
	void DisplayFPS2()
	{
		fpsTime = Time.time;
		currentFPS = 1 / ((fpsTime - lasttime) / frames) * Time.timeScale;
		lasttime = fpsTime;
		frames = 0;
		fps = (int)currentFPS;
	}

	public void LoadGame()
	{
		Debug.Log("Game Loaded, Highest Level = " + PlayerPrefs.GetInt("Highest Level"));
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install replaces the field's
		// starting value of 1 with 0.
		highestLevel = PlayerPrefs.GetInt("Highest Level");
	}

	void SaveGame()
	{
		// Pairs with LoadGame through the same "Highest Level" key.
		PlayerPrefs.SetInt("Highest Level", highestLevel);
	}

	/// <summary>
	/// On Android, coordinates scale in proportion to the globals size. In Desktop mode the pixels
	/// covered by world 0..960 x 0..640 are mapped onto that range, then shifted by the camera's
	/// offset from 480,320. At 1920x1080 with the camera at 480 the area spans 1620 px from x 150,
	/// so mouse x 960 maps to 810/1620*960 = 480. Other platforms return the input unchanged.
	/// </summary>
	public Vector3 ScaleMouseCoords(Vector3 xy)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			xy = new Vector3(xy.x / Screen.width * globals.screenwidth, xy.y / Screen.height * globals.screenheight);
		}
		else if (playMode == PlayMode.Desktop)
		{
			screenPosTL = Camera.main.WorldToScreenPoint(new Vector3(0, 0));
			screenPosBR = Camera.main.WorldToScreenPoint(new Vector3(960, 640));
			gaWidth = screenPosBR.x - screenPosTL.x;
			gaHeight = screenPosBR.y - screenPosTL.y;
			xy = new Vector3(xy.x - screenPosTL.x, xy.y - screenPosTL.y);
			xy = new Vector3(xy.x / gaWidth * 960, xy.y / gaHeight * 640);
			xy = new Vector3(xy.x + (480 - Camera.main.transform.position.x), xy.y + (320 - Camera.main.transform.position.y));
		}
		return xy;
	}

	bool OnMouseMove(Vector3 xy)
	{
		xy = ScaleMouseCoords(xy);
		// The tutorial screen has no move handler, so moves are dropped in that state; the result
		// is always false.
		switch (mouseState)
		{
		case MouseState.menuScreen:
			menuScreen.OnMouseMove(xy);
			break;
		case MouseState.gameLevel:
			gameLevel.OnMouseMove(xy);
			break;
		case MouseState.levelSelect:
			levelSelect.OnMouseMove(xy);
			break;
		}
		return false;
	}

	bool OnMouseDown(Vector3 xy)
	{
		xy = ScaleMouseCoords(xy);
		// States not listed here are ignored; the result is always false.
		switch (mouseState)
		{
		case MouseState.tutorialScreen:
			tutorialScreen.OnMouseDown(xy);
			break;
		case MouseState.menuScreen:
			menuScreen.OnMouseDown(xy);
			break;
		case MouseState.gameLevel:
			gameLevel.OnMouseDown(xy);
			break;
		case MouseState.levelSelect:
			levelSelect.OnMouseDown(xy);
			break;
		}
		return false;
	}

	void OnMouseUp(Vector3 xy)
	{
		xy = ScaleMouseCoords(xy);
		switch (mouseState)
		{
		case MouseState.levelSelect:
			levelSelect.OnMouseUp(xy);
			break;
		case MouseState.gameLevel:
			gameLevel.OnMouseUp(xy);
			break;
		case MouseState.tutorialScreen:
			tutorialScreen.OnMouseUp(xy);
			break;
		case MouseState.menuScreen:
			menuScreen.OnMouseUp(xy);
			break;
		}
	}

	void OnApplicationPause(bool pause)
	{
		// Pausing frees unused assets and stores the music position. On resume the music restarts
		// at that position, unless the game is paused through timeScale 0.
		if (pause)
		{
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			pauseTime = bgAudioSource.time;
		}
		else if (Time.timeScale != 0)
		{
			bgAudioSource.Play();
			bgAudioSource.time = pauseTime;
		}
	}

	/// <summary>
	/// Passes the angle field and false to the full overload, and returns the so field as it stands
	/// after that call.
	/// </summary>
	SpriteObject CreateBox(string objectName, GameObject objectPrefab, typeOfBox boxType, int sx, int sy, SpriteObject.Directions sDirection)
	{
		CreateBox(objectName, objectPrefab, boxType, sx, sy, sDirection, angle, false);
		return so;
	}

	/// <summary>
	/// Same as the shorter overload, but with an explicit angle.
	/// </summary>
	SpriteObject CreateBox(string objectName, GameObject objectPrefab, typeOfBox boxType, int sx, int sy, SpriteObject.Directions sDirection, int iAngle)
	{
		CreateBox(objectName, objectPrefab, boxType, sx, sy, sDirection, iAngle, false);
		return so;
	}
}
