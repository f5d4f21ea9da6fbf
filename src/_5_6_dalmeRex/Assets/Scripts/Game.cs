using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class Game : MonoBehaviour {
	#region - variables
	public enum REWARD {UNKNOWN = -1, NONE = 0, FAILED, SUCCEEDED};
	
	#region - defined constants
	private const string PROJECT_NAME = "Triple Slots x2";
	private const string PROJECT_ID = "triplex2";
	private const string PROJECT_VERSION = "1.0";
	
	private const string COMMON_FONT = "Fonts/Rambla-Bold";
	private const string NUMBER_FONT = "Fonts/Digital-7MonoA";

	private const string APPLE_ID = "YOUR_APPLE_ID";
	private const string APP_ID = "com.fenvonix.triplex2";
	
	private const string CROSS_URL = "http://cross.example/cross/?title=triplex2";
	private const string REVIEW_URL_IOS = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_APPLE_ID&pageNumber=0&sortOrdering=2&type=Purple+Software&mt=8";
	private const string REVIEW_URL_ANDROID = "market://details?id=com.fenvonix.triplex2";
	private const string FACEBOOK_URL = "http://www.facebook.com/midalio";
	private const string DEVELOPER_URL_IOS = "itms-apps://itunes.com/apps/fenvonix";
	private const string DEVELOPER_URL_ANDROID = "market://search?q=pub:Luna Valley";
	
	private const int CREDITS = 600;
	private const int HOURLY_REWARD = 100;
	private const int DAILY_REWARD = 300;
	private const int AD_REWARD = 50;
	
	private const int MACHINE = 2;
	private const int REEL_COUNT = 3;
	private const int PAYLINES = 1;
	private const int MAXBET = 3;
	private const int MULTIPLE = 3;
	#endregion
	
	#region - seven settings
	private float S_WIDTH;
	private float S_HEIGHT;
	private float W_WIDTH;
	private float W_HEIGHT;
	private bool isTouch;
	private float touchPosX;
	private float touchPosY;
	private float touchPosX0;
	private float touchPosY0;
	private float touchWorldX0;
	private float touchWorldX;	
	private bool isMovingX;
	#endregion
	
	#region - seven basic defines
	public AudioClip buttonSound;
	public AudioClip stopSound;
	public AudioClip winSound;
	public AudioClip loseSound;
	public AudioClip adjustSound;
	public AudioClip creditSound;
	public AudioClip[] reelSound;
	
	private AudioSource audioSource;
	private AudioSource reelSource;	
	
	private GameObject gameView;
	private GameObject freeView;
	private GameObject infoView;
	private GameObject bannerView;
	private GameObject show;

	private bool isSound;
	private bool isNoAD;
	private bool isReview;
	private bool isSpinning;
	private bool isFreeView;
	private bool isInfoView;
	private bool isRunLineEffect;
	private bool isRunEffect;
	private float timerEffect;
	
	private int spin_count;
	private int lucky_timer;
	
	private GameObject creditNumber;
	private GameObject creditNumber_free;
	private GameObject winNumber;
	private GameObject betNumber;
	private GameObject freeCredit;
	private GameObject payTable;
	private ArrayList[] paylineImages;
	
	private System.DateTime hourly;
	private System.DateTime daily;
	private System.DateTime ad;	
	private long ticks;
	
	private Text hourlyText;
	private Text dailyText;
	private Text adText;
	private Text hourlyGetText;
	private Text dailyGetText;
	private Text adWatchText;
	private bool isHourly;
	private bool isDaily;
	private bool isAdAvailable;
	private bool isAdTimed;
	#endregion
	
	#region - game specific
	private int credit;
	private int bet;
	private int win;
	private int[][] reel;
	private int[][] paylines;
	
	//variables to animate
	private int[][] reel_index;
	private int[][][] reel_item;
	private int[][] reel_adjust;
	private int[][] win_type;
	private int[][][] payline_win;
	private int[][] reel_status;
	private int[] machine_status;
	private List<int[]> identicals;
	#endregion
	
	#region - banner
	private string bannerLink;
	private bool isBanner;
	#endregion
	
	#region - stats
	private int[] stats_type;
	private int big_win;
	#endregion
	
	#region - mediation
	[SerializeField] private string iosGameId;    // Game Id obtained from the Operate dashboard
	[SerializeField] private string androidGameId;    // Game Id obtained from the Operate dashboard
	[SerializeField] private bool enableTestMode;    // Enable test mode while developing your game. Disable when ready to release
	#endregion
	
	#region - plugins
	[DllImport ("__Internal")] public static extern void _ShowAlertView(string title, string message, string buttonOKText);
	[DllImport ("__Internal")] public static extern void _ShowConfirmView(string title, string message, string buttonNoText, string buttonYesText);
	
	[DllImport ("__Internal")] private static extern void _InAppInit();
	[DllImport ("__Internal")] private static extern void _BuyItem(string strProductId);
	[DllImport ("__Internal")] private static extern void _RestoreCompletedTransactions();
	#endregion
	
	#region - google play games
	string[] achievementID = {"YOUR_ACHIEVEMENT_ID_1", 
					"YOUR_ACHIEVEMENT_ID_2", 
					"YOUR_ACHIEVEMENT_ID_3", 
					"YOUR_ACHIEVEMENT_ID_4", 
					"YOUR_ACHIEVEMENT_ID_5"};
	string[] achievementXID = {"YOUR_ACHIEVEMENT_X_ID"};
	#endregion
	#endregion
	
	#region - unity functions
	private void Awake() {
		Physics.gravity = new Vector3(0f, 0f, 0f);
		
		// screen initialize
		S_WIDTH = Screen.width;
		S_HEIGHT = Screen.height;
		Camera.main.orthographicSize = 568f;
		W_WIDTH = 1136f * (S_WIDTH / S_HEIGHT);
		W_HEIGHT = 1136f;
		
		Application.targetFrameRate = 60;
		if (S_HEIGHT > 1000f) {
			Time.fixedDeltaTime = 0.005f;
		} else {
			Time.fixedDeltaTime = 0.005f;
		}
		
		//initialize basic defines
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.playOnAwake = false;
		
		reelSource = gameObject.AddComponent<AudioSource>();
        reelSource.playOnAwake = false;
        reelSource.volume = 0.5f;
        reelSource.loop = true;
        reelSource.clip = reelSound[0];
		
		//initialize google play games
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate(HandleAuthenticated);
	}

	private void Start() {
		//check game state
		isSound = bool.Parse(SecurityPlayerPrefs.GetString("isSound", true.ToString()));
		isReview = bool.Parse(SecurityPlayerPrefs.GetString("isReview", false.ToString()));
		
		isNoAD = false;
		
		hourly = System.DateTime.Parse(SecurityPlayerPrefs.GetString("hourly", System.DateTime.UtcNow.AddMinutes(10f).ToString())); // hourly time
	    daily = System.DateTime.Parse(SecurityPlayerPrefs.GetString("daily", System.DateTime.UtcNow.AddHours(1f).ToString())); // daily time		
		ad = System.DateTime.Parse(SecurityPlayerPrefs.GetString("ad", System.DateTime.UtcNow.ToString())); // ad time
		
		SecurityPlayerPrefs.SetString("hourly", hourly.ToString());
		SecurityPlayerPrefs.SetString("daily", daily.ToString());
		SecurityPlayerPrefs.SetString("ad", ad.ToString());
		
		spin_count = SecurityPlayerPrefs.GetInt("SpinCount", 0);
		
		//get credits
		credit = SecurityPlayerPrefs.GetInt("Credit", CREDITS);
		bet = SecurityPlayerPrefs.GetInt("Bet", 3);
		win = 0;
		lucky_timer = 0;
		
		isSpinning = false;
		isRunEffect = false;
		timerEffect = 0f;
		
		//initialization of reels
		reel = new int[REEL_COUNT][];
		reel[0] = new int[] {1,0,6,0,4,0,5,0,3,0,2,0,5,0,2,0,3,0,4,0,5,0,3,0,2,0,4,0,6,0};
		reel[1] = new int[] {1,0,5,0,3,0,4,0,2,0,6,0,4,0,5,0,3,0,2,0,4,0,2,0,3,0,6,0,5,0};
		reel[2] = new int[] {1,0,4,0,2,0,6,0,3,0,5,0,3,0,4,0,2,0,5,0,6,0,3,0,5,0,4,0,2,0};
		
		paylines = new int[][] {new int[] {1, 1, 1}};
		
		reel_item = new int[MACHINE][][];
        reel_index = new int[MACHINE][];
		reel_status = new int[MACHINE][];
		reel_adjust = new int[MACHINE][];
		win_type = new int[MACHINE][];
		payline_win = new int[MACHINE][][];
		machine_status = new int[MACHINE];
		
		for(int i = 0; i < MACHINE; i++){
			reel_item[i] = new int[REEL_COUNT][];
			
			string[] reels = SecurityPlayerPrefs.GetString("Reel" + (i + 1), "0|0|0").Split('|');
			
			reel_index[i] = new int[REEL_COUNT];
			reel_index[i][0] = int.Parse(reels[0]);
			reel_index[i][1] = int.Parse(reels[1]);
			reel_index[i][2] = int.Parse(reels[2]);

			reel_status[i] = new int[REEL_COUNT];
			
			reel_adjust[i] = new int[REEL_COUNT];
			win_type[i] = new int[PAYLINES];
			payline_win[i] = new int[PAYLINES][];
		}
		
		identicals = new List<int[]>();
		
		//find objects
		gameView = GameObject.Find("GameView");
		freeView = GameObject.Find("FreeView");
		infoView = GameObject.Find("InfoView");
		bannerView = GameObject.Find("BannerView");
		
		paylineImages = new ArrayList[MACHINE];
		for(int i = 0; i < MACHINE; i++){
			paylineImages[i] = new ArrayList();
		}
		
		initFreeView();
		initInfoView();
		initGameView();
		
		//banner
		int openCount = SecurityPlayerPrefs.GetInt("OpenCount", 0); 	
		if(openCount > 0){
			StartCoroutine(wwwBannerInfo());
		}
		
		SecurityPlayerPrefs.SetInt("OpenCount", openCount + 1);
		
		//stats
		stats_type = new int[13];
		
		//ads
		string gameId = androidGameId;
        if(string.IsNullOrEmpty(gameId)){
        	Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
        }else if(!Advertisement.isSupported){    // If the current platform is not supported, do nothing.
            Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
        }else if(Advertisement.isInitialized){    // If Unity Ads is already initialized, do nothing.
            Debug.Log("Unity Ads is already initialized."
				+ enableTestMode);
        }else{    // Initialize Unity Ads. You should always control the level of consent that a user provides when you initialize Unity Ads.
            Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId, enableTestMode ? "enabled" : "disabled"));
            Advertisement.Initialize(gameId, enableTestMode);		// Initialize Unity Ads.
        }
	}

	private void HandleAuthenticated(bool success){
		Debug.Log("HandleAuthenticated: " + success);
	}
	
	private void HandleAchievement(bool success){
		Debug.Log("AchievementReport: " + (success ? "Success" : "Fail"));
	}
	
	private void initFreeView() {
		#region - back screen
		GameObject backScreen = new GameObject();
		backScreen.AddComponent<Image>().canvasRenderer.SetColor(new Color(0f, 0f, 0f, 0.5f));
		RectTransform rect = backScreen.GetComponent<RectTransform> ();
		rect.offsetMin = new Vector2 (-W_WIDTH / 2f, -W_HEIGHT / 2f);
		rect.offsetMax = new Vector2 (W_WIDTH / 2f, W_HEIGHT / 2f);
		backScreen.transform.SetParent(freeView.transform, false);
		backScreen.transform.localPosition = new Vector3(0f, 0f, 0f);
		#endregion
		
		#region - information
		GameObject information = new GameObject();
		information.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/popup_freecredits");
        information.GetComponent<Image>().SetNativeSize();
		information.transform.SetParent(backScreen.transform, false);
		information.transform.localPosition = Vector3.zero;
		
		GameObject btn_close = new GameObject();
		btn_close.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_close");
        btn_close.GetComponent<Image>().SetNativeSize();
		btn_close.AddComponent<Button>().image = btn_close.GetComponent<Image>();
		btn_close.GetComponent<Button>().onClick.AddListener(closeFreeCredits);
		btn_close.transform.SetParent(backScreen.transform, false);
		btn_close.transform.localPosition = new Vector3(information.GetComponent<RectTransform>().rect.size.x / 2f, information.GetComponent<RectTransform>().rect.size.y / 2f - 60f);
		
		#region - credit number background
		GameObject creditNumber_frame = new GameObject();
		creditNumber_frame.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/number_bg_l");
        creditNumber_frame.GetComponent<Image>().SetNativeSize();
		creditNumber_frame.transform.SetParent(information.transform, false);
		creditNumber_frame.transform.localPosition = new Vector3(0f, 250f, 0f);
		
		creditNumber_free = new GameObject();
		creditNumber_free.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		creditNumber_free.GetComponent<Text>().text = "";
		creditNumber_free.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		creditNumber_free.GetComponent<Text>().color = Color.red;
		creditNumber_free.GetComponent<Text>().fontSize = 45;
		creditNumber_free.AddComponent<Number>().SetNumber(credit);
		creditNumber_free.GetComponent<Number>().SetAudio(audioSource, creditSound);
		creditNumber_free.AddComponent<Outline>().effectColor = new Color(0.5882353f, 0f, 0f);
		creditNumber_free.GetComponent<RectTransform>().offsetMax = new Vector2(105f, 50f);
		creditNumber_free.GetComponent<RectTransform>().offsetMin = new Vector2(-105f, -50f);		
		creditNumber_free.transform.SetParent(creditNumber_frame.transform, false);
		creditNumber_free.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		GameObject creditText = new GameObject();
		creditText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		creditText.GetComponent<Text>().text = "CURRENT CREDITS";
		creditText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		creditText.GetComponent<Text>().fontSize = 25;
		creditText.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		creditText.GetComponent<RectTransform>().offsetMax = new Vector2(100f, 50f);
		creditText.GetComponent<RectTransform>().offsetMin = new Vector2(-100f, -50f);
		creditText.transform.SetParent(creditNumber_frame.transform, false);
		creditText.transform.localPosition = new Vector3(0f, 42f, 0f);
		#endregion
		
		#region - hourly / daily credit
		GameObject hourlyText_top = new GameObject();
		hourlyText_top.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		hourlyText_top.GetComponent<Text>().text = "Collect free " + HOURLY_REWARD + " CREDITS every 4 hours!";
		hourlyText_top.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		hourlyText_top.GetComponent<Text>().fontSize = 30;
		hourlyText_top.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		hourlyText_top.GetComponent<RectTransform>().offsetMax = new Vector2(250f, 50f);
		hourlyText_top.GetComponent<RectTransform>().offsetMin = new Vector2(-250f, -50f);
		hourlyText_top.transform.SetParent(information.transform, false);
		hourlyText_top.transform.localPosition = new Vector3(0f, 140f, 0f);
		
		GameObject hourlyObject = new GameObject("HourlyObject");
		hourlyObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_blue");
        hourlyObject.GetComponent<Image>().SetNativeSize();
		hourlyObject.AddComponent<Button>().image = hourlyObject.GetComponent<Image>();
		hourlyObject.GetComponent<Button>().onClick.AddListener(getHourly);
		hourlyObject.transform.localPosition = new Vector3(0f, 60f, 0f);
		hourlyObject.transform.SetParent(information.transform, false);
		
		ticks = System.DateTime.UtcNow.Ticks;	// get current time
		
		GameObject hourlyTimer = new GameObject();
		hourlyText = hourlyTimer.AddComponent<Text>();
		hourlyText.font = Resources.Load<Font>(NUMBER_FONT);
		hourlyText.text = (new System.TimeSpan(hourly.Ticks - ticks)).ToString().Substring(0, 8);		//display remaining time
		hourlyText.alignment = TextAnchor.MiddleCenter;
		hourlyText.color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		hourlyText.fontSize = 40;
		hourlyTimer.AddComponent<Outline>().effectColor = new Color(0.3921569f, 0.3529412f, 0.3529412f, 0.3f);
		hourlyTimer.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		hourlyTimer.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		hourlyTimer.transform.SetParent(hourlyObject.transform, false);
		hourlyTimer.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		GameObject getHourlyText = new GameObject();
		hourlyGetText = getHourlyText.AddComponent<Text>();
		hourlyGetText.font =Resources.Load<Font>(COMMON_FONT);
		hourlyGetText.text = "Get " + HOURLY_REWARD + " Credits";
		hourlyGetText.alignment = TextAnchor.MiddleCenter;
		hourlyGetText.color = Color.white;
		hourlyGetText.fontSize = 35;
		getHourlyText.AddComponent<Outline>().effectColor = Color.black;
		getHourlyText.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		getHourlyText.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		getHourlyText.transform.SetParent(hourlyObject.transform, false);
		getHourlyText.transform.localPosition = new Vector3(0f, 0f, 0f);
		
		if (hourly.Ticks < ticks) {
			isHourly = true;
			hourlyText.enabled = false;
			hourlyGetText.enabled = true;
		} else {
			isHourly = false;
			hourlyText.enabled = true;
			hourlyGetText.enabled = false;
			hourlyObject.GetComponent<Button>().interactable = false;
		}
		
		#region - Daily button
		GameObject dailyText_top = new GameObject();
		dailyText_top.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		dailyText_top.GetComponent<Text>().text = "Collect free " + DAILY_REWARD + " CREDITS every day!";
		dailyText_top.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		dailyText_top.GetComponent<Text>().fontSize = 30;
		dailyText_top.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		dailyText_top.GetComponent<RectTransform>().offsetMax = new Vector2(250f, 50f);
		dailyText_top.GetComponent<RectTransform>().offsetMin = new Vector2(-250f, -50f);
		dailyText_top.transform.SetParent(information.transform, false);
		dailyText_top.transform.localPosition = new Vector3(0f, -40f, 0f);	
		
		GameObject dailyObject = new GameObject("DailyObject");
		dailyObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_blue");
        dailyObject.GetComponent<Image>().SetNativeSize();
		dailyObject.AddComponent<Button>().image = dailyObject.GetComponent<Image>();
		dailyObject.GetComponent<Button>().onClick.AddListener(getDaily);
		dailyObject.transform.localPosition = new Vector3(0f, -120f, 0f);
		dailyObject.transform.SetParent(information.transform, false);
		
		Debug.Log("isDaily: " + isDaily.ToString());
		
		GameObject dailyTimer = new GameObject();
		dailyText = dailyTimer.AddComponent<Text>();
		dailyText.font =Resources.Load<Font>(NUMBER_FONT);
		dailyText.text = (new System.TimeSpan(daily.Ticks - ticks)).ToString().Substring(0, 8);
		dailyText.alignment = TextAnchor.MiddleCenter;
		dailyText.color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		dailyText.fontSize = 40;
		dailyTimer.AddComponent<Outline>().effectColor = new Color(0.3921569f, 0.3529412f, 0.3529412f, 0.3f);
		dailyTimer.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		dailyTimer.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		dailyTimer.transform.SetParent(dailyObject.transform, false);
		dailyTimer.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		GameObject getDailyText = new GameObject();
		dailyGetText = getDailyText.AddComponent<Text>();
		dailyGetText.font =Resources.Load<Font>(COMMON_FONT);
		dailyGetText.text = "Get " + DAILY_REWARD + " Credits";
		dailyGetText.alignment = TextAnchor.MiddleCenter;
		dailyGetText.color = Color.white;
		dailyGetText.fontSize = 35;
		getDailyText.AddComponent<Outline>().effectColor = Color.black;
		getDailyText.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		getDailyText.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		getDailyText.transform.SetParent(dailyObject.transform, false);
		getDailyText.transform.localPosition = new Vector3(0f, 0f, 0f);		
		
		if (daily.Ticks < ticks) {
			isDaily = true;
			dailyText.enabled = false;
			dailyGetText.enabled = true;
		} else {
			isDaily = false;
			dailyText.enabled = true;
			dailyGetText.enabled = false;
			dailyObject.GetComponent<Button>().interactable = false;
		}
		#endregion
		#endregion
		
		#region - watch ad & get
		GameObject adWatch_text = new GameObject();
		adWatch_text.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		adWatch_text.GetComponent<Text>().text = "Watch a Video ad\nand get free " + AD_REWARD + " CREDITS!";
		adWatch_text.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		adWatch_text.GetComponent<Text>().fontSize = 30;
		adWatch_text.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		adWatch_text.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		adWatch_text.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		adWatch_text.transform.SetParent(information.transform, false);
		adWatch_text.transform.localPosition = new Vector3(0f, -230f, 0f);
		
		GameObject adObject = new GameObject("RewardAds");
		adObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_green");
		adObject.GetComponent<Image>().SetNativeSize();
		adObject.AddComponent<Button>().image = adObject.GetComponent<Image>();
		adObject.GetComponent<Button>().onClick.AddListener(onRewardAds);
		adObject.transform.localPosition = new Vector3(0f, -320f, 0f);
		adObject.transform.SetParent(information.transform, false);
		
		GameObject adText_time = new GameObject();
		adText = adText_time.AddComponent<Text>();
		adText.font = Resources.Load<Font>(COMMON_FONT);
		adText.text = "Next Ad in " + (new System.TimeSpan(ad.Ticks - ticks)).ToString().Substring(3, 5);
		adText.alignment = TextAnchor.MiddleLeft;
		adText.color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		adText.fontSize = 35;
		adText_time.GetComponent<RectTransform>().offsetMax = new Vector2(130f, 50f);
		adText_time.GetComponent<RectTransform>().offsetMin = new Vector2(-130f, -50f);
		adText_time.transform.SetParent(adObject.transform, false);
		adText_time.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		Debug.Log("ad: " + (new System.TimeSpan(ad.Ticks - ticks)).ToString());
		
		GameObject getAdRewardText = new GameObject();
		adWatchText = getAdRewardText.AddComponent<Text>();
		adWatchText.font =Resources.Load<Font>(COMMON_FONT);
		adWatchText.text = "WATCH AD & GET " + AD_REWARD;
		adWatchText.alignment = TextAnchor.MiddleCenter;
		adWatchText.color = Color.white;
		adWatchText.fontSize = 35;
		getAdRewardText.AddComponent<Outline>().effectColor = Color.black;
		getAdRewardText.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		getAdRewardText.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		getAdRewardText.transform.SetParent(adObject.transform, false);
		getAdRewardText.transform.localPosition = new Vector3(0f, 0f, 0f);		
			
		if (ad.Ticks < ticks){ 
			isAdTimed = true;
			adText.enabled = false;
			adWatchText.enabled = true;
			adObject.GetComponent<Button>().interactable = true;
		}else{ 
			isAdTimed = false;
			adText.enabled = true;
			adWatchText.enabled = false;
			adObject.GetComponent<Button>().interactable = false;
		}
		#endregion
		#endregion
		
		freeView.transform.localPosition = new Vector3(-W_WIDTH , 0f);
		isFreeView = false;
	}
	
	private void initInfoView() {
		#region - back screen
		GameObject backScreen = new GameObject();
		backScreen.AddComponent<Image>().canvasRenderer.SetColor(new Color(0f, 0f, 0f, 0.5f));
		RectTransform rect = backScreen.GetComponent<RectTransform> ();
		rect.offsetMin = new Vector2 (-W_WIDTH / 2f, -W_HEIGHT / 2f);
		rect.offsetMax = new Vector2 (W_WIDTH / 2f, W_HEIGHT / 2f);
		backScreen.transform.SetParent(infoView.transform, false);
		backScreen.transform.localPosition = new Vector3(0f, 0f, 0f);
		#endregion
		
		#region - information
		GameObject information = new GameObject();
		information.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/popup_empty");
		information.GetComponent<Image>().SetNativeSize();
		information.transform.SetParent(backScreen.transform, false);
		information.transform.localPosition = Vector3.zero;
		
		GameObject btn_close = new GameObject();
		btn_close.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_close");
        btn_close.GetComponent<Image>().SetNativeSize();
		btn_close.AddComponent<Button>().image = btn_close.GetComponent<Image>();
		btn_close.GetComponent<Button>().onClick.AddListener(closeSetting);
		btn_close.transform.SetParent(backScreen.transform, false);
		btn_close.transform.localPosition = new Vector3(information.GetComponent<RectTransform>().rect.size.x / 2f, information.GetComponent<RectTransform>().rect.size.y / 2f);
		addSoundButton("soundButton_inner", backScreen, new Vector3(-information.GetComponent<RectTransform>().rect.size.x / 2f, information.GetComponent<RectTransform>().rect.size.y / 2f));
		
		#region - achievements
		GameObject achievementText_top = new GameObject();
		achievementText_top.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		achievementText_top.GetComponent<Text>().text = "Check your Achievements!";
		achievementText_top.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		achievementText_top.GetComponent<Text>().fontSize = 30;
		achievementText_top.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		achievementText_top.GetComponent<RectTransform>().offsetMax = new Vector2(250f, 50f);
		achievementText_top.GetComponent<RectTransform>().offsetMin = new Vector2(-250f, -50f);
		achievementText_top.transform.SetParent(information.transform, false);
		achievementText_top.transform.localPosition = new Vector3(0f, 275f, 0f);
		
		GameObject achievementObject = new GameObject();
		achievementObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_blue");
        achievementObject.GetComponent<Image>().SetNativeSize();
		achievementObject.AddComponent<Button>().image = achievementObject.GetComponent<Image>();
		achievementObject.GetComponent<Button>().onClick.AddListener(onAchievement);
		achievementObject.transform.localPosition = new Vector3(0f, 210f, 0f);
		achievementObject.transform.SetParent(information.transform, false);
		
		GameObject achievementText = new GameObject();
		achievementText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		achievementText.GetComponent<Text>().text = "Achievements";
		achievementText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		achievementText.GetComponent<Text>().color = Color.white;
		achievementText.GetComponent<Text>().fontSize = 35;
		achievementText.AddComponent<Outline>().effectColor = Color.black;
		achievementText.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		achievementText.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		achievementText.transform.SetParent(achievementObject.transform, false);
		achievementText.transform.localPosition = new Vector3(0f, 0f, 0f);
		#endregion
		
		#region - leader board
		GameObject leaderText_top = new GameObject();
		leaderText_top.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		leaderText_top.GetComponent<Text>().text = "Check your Total Wins and Rank!";
		leaderText_top.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		leaderText_top.GetComponent<Text>().fontSize = 30;
		leaderText_top.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		leaderText_top.GetComponent<RectTransform>().offsetMax = new Vector2(250f, 50f);
		leaderText_top.GetComponent<RectTransform>().offsetMin = new Vector2(-250f, -50f);
		leaderText_top.transform.SetParent(information.transform, false);
		leaderText_top.transform.localPosition = new Vector3(0f, 115f, 0f);
		
		GameObject leaderObject = new GameObject();
		leaderObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_blue");
        leaderObject.GetComponent<Image>().SetNativeSize();
		leaderObject.AddComponent<Button>().image = leaderObject.GetComponent<Image>();
		leaderObject.GetComponent<Button>().onClick.AddListener(onLeaderBoard);
		leaderObject.transform.localPosition = new Vector3(0f, 50f, 0f);
		leaderObject.transform.SetParent(information.transform, false);
		
		GameObject leaderText = new GameObject();
		leaderText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		leaderText.GetComponent<Text>().text = "Leaderboard";
		leaderText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		leaderText.GetComponent<Text>().color = Color.white;
		leaderText.GetComponent<Text>().fontSize = 35;
		leaderText.AddComponent<Outline>().effectColor = Color.black;
		leaderText.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		leaderText.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		leaderText.transform.SetParent(leaderObject.transform, false);
		leaderText.transform.localPosition = new Vector3(0f, 0f, 0f);		
		#endregion
		
		#region - review
		GameObject reviewText_top = new GameObject();
		reviewText_top.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		reviewText_top.GetComponent<Text>().text =  "Are you enjoying 'Triple Slots x2'? Please rate and review 'Triple Slots x2'!";
		reviewText_top.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		reviewText_top.GetComponent<Text>().fontSize = 30;
		reviewText_top.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f);
		reviewText_top.GetComponent<RectTransform>().offsetMax = new Vector2(250f, 100f);
		reviewText_top.GetComponent<RectTransform>().offsetMin = new Vector2(-250f, -100f);
		reviewText_top.transform.SetParent(information.transform, false);
		reviewText_top.transform.localPosition = new Vector3(0f, -80f, 0f);
		
		for(int i = 0; i < 5; i++){
			GameObject star = new GameObject();
			star.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/star");
			star.GetComponent<Image>().SetNativeSize();
			star.transform.localPosition = new Vector3((2 - i) * 50, -160f, 0f);
			star.transform.SetParent(information.transform, false);
		}		
		
		GameObject reviewObject = new GameObject();
		reviewObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_green");
		reviewObject.GetComponent<Image>().SetNativeSize();
		reviewObject.AddComponent<Button>().image = reviewObject.GetComponent<Image>();
		reviewObject.GetComponent<Button>().onClick.AddListener(onReview);
		reviewObject.transform.localPosition = new Vector3(0f, -230f, 0f);
		reviewObject.transform.SetParent(information.transform, false);
		
		GameObject reviewText = new GameObject();
		reviewText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		reviewText.GetComponent<Text>().text = "Write Review";
		reviewText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		reviewText.GetComponent<Text>().color = Color.white;
		reviewText.GetComponent<Text>().fontSize = 35;
		reviewText.AddComponent<Outline>().effectColor = Color.black;
		reviewText.GetComponent<RectTransform>().offsetMax = new Vector2(200f, 50f);
		reviewText.GetComponent<RectTransform>().offsetMin = new Vector2(-200f, -50f);
		reviewText.transform.SetParent(reviewObject.transform, false);
		reviewText.transform.localPosition = new Vector3(0f, 0f, 0f);
		#endregion
		#endregion
		
		infoView.transform.localPosition = new Vector3(W_WIDTH, 0f);
		isInfoView = false;
	}
	
	private void initGameView() {
		#region - back ground, payment information, payline images, paylines
		//back screen
		GameObject backScreen = new GameObject();
		backScreen.AddComponent<Image>().canvasRenderer.SetColor(new Color(0, 0, 0, 0f));
		RectTransform rect = backScreen.GetComponent<RectTransform> ();
		rect.offsetMin = new Vector2 (-W_WIDTH / 2, -W_HEIGHT / 2);
		rect.offsetMax = new Vector2 (W_WIDTH / 2, W_HEIGHT / 2);
		backScreen.transform.SetParent (gameView.transform, false);
		backScreen.transform.localPosition = new Vector3 (0f, 0f, 0f);
		
		//basic background
		GameObject background = new GameObject();
		background.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/bg");
		background.GetComponent<Image>().SetNativeSize();
		background.transform.SetParent(backScreen.transform, false);
		background.transform.localPosition = new Vector3(0f, 0f, 0f);
		
		//information
		GameObject btn_info = new GameObject();
		Button btn_info_button = btn_info.AddComponent<Button>();
		Image btn_info_image = btn_info.AddComponent<Image>();
		btn_info_image.sprite = Resources.Load<Sprite>("Images/bt_setting");
		btn_info_image.SetNativeSize();
		btn_info_button.image = btn_info_image;
		btn_info.transform.localPosition = new Vector3(W_WIDTH / 2f - 35f, W_HEIGHT / 2f - 35f, 0f);
		btn_info.transform.SetParent(background.transform, false);
		btn_info_button.onClick.AddListener(onSetting);
		addSoundButton("soundButton", background, new Vector3(-W_WIDTH / 2f + 35f, W_HEIGHT / 2f - 35f, 0f));
		
		//initialize reels
		for(int j = 0; j < MACHINE; j++){
			for(int i = 0; i < REEL_COUNT; i++){
				GameObject reel_panel = new GameObject("Panel");
				reel_panel.AddComponent<RectMask2D>();
				reel_panel.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/reel");
				reel_panel.GetComponent<Image>().SetNativeSize();
				reel_panel.transform.SetParent(background.transform, false);
				reel_panel.transform.localPosition = new Vector3((i - 1) * 190, -110 + 260 * j, 0f);
				
				GameObject reels = new GameObject("Reel_" + j + "_" + i);
				reels.AddComponent<Reel>().initReel(j, i, reel[i], reel_index[j][i]);
				reels.AddComponent<RectTransform>().offsetMax = new Vector2(100f, 100f);
				reels.GetComponent<RectTransform>().offsetMin = new Vector2(-100f, -100f);
				reels.transform.SetParent(reel_panel.transform, false);
				reels.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			for(int i = 0; i < REEL_COUNT; i++){
				GameObject back_reel = new GameObject ("ReelCover_" + j + "_" + i);
				back_reel.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/reel_cover");
				back_reel.GetComponent<Image>().SetNativeSize();
				back_reel.AddComponent<Effect>();
				back_reel.transform.SetParent(background.transform, false);
				back_reel.transform.localPosition = new Vector3 ((i - 1) * 190, -110 + 260 * j, 0f);
			}
			
			//create payline images
			paylineImages[j].Clear();
			for(int i = 0; i < PAYLINES; i++){	
				GameObject paylineImage = new GameObject();
				paylineImage.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/line_" + i);
				paylineImage.GetComponent<Image>().SetNativeSize();
				paylineImage.transform.SetParent(background.transform, false);
				paylineImage.transform.localPosition = new Vector3(0f, -110 + 260 * j, 0f);
				
				paylineImages[j].Add(paylineImage);
			}
		}
		
		//create bet credit
		GameObject bet_frame = new GameObject();
		bet_frame.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/number_bg_ss");
		bet_frame.GetComponent<Image>().SetNativeSize();
		bet_frame.transform.SetParent(background.transform, false);
		bet_frame.transform.localPosition = new Vector3(215f, -305f, 0f);
		
		GameObject frame_text = new GameObject();
		frame_text.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		frame_text.GetComponent<Text>().text = "8";
		frame_text.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		frame_text.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f, 0.5f);
		frame_text.GetComponent<Text>().fontSize = 45;
		frame_text.GetComponent<RectTransform>().offsetMax = new Vector2(20f, 50f);
		frame_text.GetComponent<RectTransform>().offsetMin = new Vector2(-20f, -50f);
		frame_text.transform.SetParent(bet_frame.transform, false);
		frame_text.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		betNumber = new GameObject();
		betNumber.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		betNumber.GetComponent<Text>().text = "" + bet;
		betNumber.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		betNumber.GetComponent<Text>().color = Color.red;
		betNumber.GetComponent<Text>().fontSize = 45;
		betNumber.AddComponent<Outline>().effectColor = new Color(0.5882353f, 0f, 0f);
		betNumber.GetComponent<RectTransform>().offsetMax = new Vector2(20f, 50f);
		betNumber.GetComponent<RectTransform>().offsetMin = new Vector2(-20f, -50f);
		betNumber.transform.SetParent(bet_frame.transform, false);
		betNumber.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		GameObject betText = new GameObject();
		betText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		betText.GetComponent<Text>().text = "BET";
		betText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		betText.GetComponent<Text>().fontSize = 25;
		betText.GetComponent<RectTransform>().offsetMax = new Vector2(100f, 50f);
		betText.GetComponent<RectTransform>().offsetMin = new Vector2(-100f, -50f);
		betText.transform.SetParent(bet_frame.transform, false);
		betText.transform.localPosition = new Vector3(0f, 40f, 0f);
		
		GameObject multipleText = new GameObject();
		multipleText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		multipleText.GetComponent<Text>().text = "x2";
		multipleText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		multipleText.GetComponent<Text>().fontSize = 40;
		multipleText.GetComponent<RectTransform>().offsetMax = new Vector2(100f, 50f);
		multipleText.GetComponent<RectTransform>().offsetMin = new Vector2(-100f, -50f);
		multipleText.transform.SetParent(bet_frame.transform, false);
		multipleText.transform.localPosition = new Vector3(55f, 0f, 0f);
		
		//create result
		GameObject win_frame = new GameObject();
		win_frame.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/number_bg_m");
		win_frame.GetComponent<Image>().SetNativeSize();
		win_frame.transform.SetParent(background.transform, false);
		win_frame.transform.localPosition = new Vector3(80f, -305f, 0f);
		
		Debug.Log("Win: " + win);
		
		GameObject winText = new GameObject();
		winText.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		winText.GetComponent<Text>().text = "88,888";
		winText.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		winText.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f, 0.5f);
		winText.GetComponent<Text>().fontSize = 45;
		winText.GetComponent<RectTransform>().offsetMax = new Vector2(60f, 50f);
		winText.GetComponent<RectTransform>().offsetMin = new Vector2(-60f, -50f);
		winText.transform.SetParent(win_frame.transform, false);
		winText.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		winNumber = new GameObject();
		winNumber.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		winNumber.GetComponent<Text>().text = "" + string.Format("{0:#,###0}", win);
		winNumber.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		winNumber.GetComponent<Text>().color = Color.red;
		winNumber.GetComponent<Text>().fontSize = 45;
		winNumber.AddComponent<Outline>().effectColor = new Color(0.5882353f, 0f, 0f);
		winNumber.GetComponent<RectTransform>().offsetMax = new Vector2(60f, 50f);
		winNumber.GetComponent<RectTransform>().offsetMin = new Vector2(-60f, -50f);
		winNumber.transform.SetParent(win_frame.transform, false);
		winNumber.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		GameObject winsText = new GameObject();
		winsText.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		winsText.GetComponent<Text>().text = "WINNINGS";
		winsText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		winsText.GetComponent<Text>().fontSize = 25;
		winsText.GetComponent<RectTransform>().offsetMax = new Vector2(100f, 50f);
		winsText.GetComponent<RectTransform>().offsetMin = new Vector2(-100f, -50f);
		winsText.transform.SetParent(win_frame.transform, false);
		winsText.transform.localPosition = new Vector3(0f, 40f, 0f);
		
		//create credit
		GameObject credit_frame = new GameObject();
		credit_frame.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/number_bg_l");
		credit_frame.GetComponent<Image>().SetNativeSize();
		credit_frame.transform.SetParent(background.transform, false);
		credit_frame.transform.localPosition = new Vector3(-150f, -305f, 0f);
		
		Debug.Log("Credit: " + credit);
		
		GameObject creditText = new GameObject();
		creditText.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		creditText.GetComponent<Text>().text = "888,888,888";
		creditText.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		creditText.GetComponent<Text>().color = new Color(0.3921569f, 0.3529412f, 0.3529412f, 0.5f);
		creditText.GetComponent<Text>().fontSize = 45;
		creditText.GetComponent<RectTransform>().offsetMax = new Vector2(105f, 50f);
		creditText.GetComponent<RectTransform>().offsetMin = new Vector2(-105f, -50f);
		creditText.transform.SetParent(credit_frame.transform, false);
		creditText.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		creditNumber = new GameObject();
		creditNumber.AddComponent<Text>().font = Resources.Load<Font>(NUMBER_FONT);
		creditNumber.GetComponent<Text>().text = "";
		creditNumber.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
		creditNumber.GetComponent<Text>().color = Color.red;
		creditNumber.GetComponent<Text>().fontSize = 45;
		creditNumber.AddComponent<Number>().SetNumber(credit);
		creditNumber.GetComponent<Number>().SetAudio(audioSource, creditSound);
		creditNumber.AddComponent<Outline>().effectColor = new Color(0.5882353f, 0f, 0f);
		creditNumber.GetComponent<RectTransform>().offsetMax = new Vector2(105f, 50f);
		creditNumber.GetComponent<RectTransform>().offsetMin = new Vector2(-105f, -50f);
		creditNumber.transform.SetParent(credit_frame.transform, false);
		creditNumber.transform.localPosition = new Vector3(0f, 5f, 0f);
		
		GameObject creditText_top = new GameObject();
		creditText_top.AddComponent<Text>().font = Resources.Load<Font>(COMMON_FONT);
		creditText_top.GetComponent<Text>().text = "CREDITS";
		creditText_top.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
		creditText_top.GetComponent<Text>().fontSize = 25;
		creditText_top.GetComponent<RectTransform>().offsetMax = new Vector2(100f, 50f);
		creditText_top.GetComponent<RectTransform>().offsetMin = new Vector2(-100f, -50f);
		creditText_top.transform.SetParent(credit_frame.transform, false);
		creditText_top.transform.localPosition = new Vector3(0f, 40f, 0f);
		#endregion
		
		#region - make definds buttons(spin, bet max, bet one, free credit, payment output, more)
		GameObject spinButton = new GameObject();
		Button spinButtonButton = spinButton.AddComponent<Button>();
		Image spinButtonImage = spinButton.AddComponent<Image>();
		spinButtonImage.sprite = Resources.Load<Sprite>("Images/bt_spin");
		spinButtonImage.SetNativeSize();
		spinButtonButton.image = spinButtonImage;
		spinButtonButton.transition = Selectable.Transition.SpriteSwap;
		SpriteState spinButtonSpriteState = new SpriteState();
		spinButtonSpriteState.pressedSprite = Resources.Load<Sprite>("Images/bt_spin_on");
		spinButtonButton.spriteState = spinButtonSpriteState;
		spinButton.transform.localPosition = new Vector3(220f, -400f, 0f);
		spinButton.transform.SetParent(background.transform, false);
		spinButtonButton.onClick.AddListener(startSpin);
		
		GameObject betMaxButton = new GameObject();
		Button betMaxButtonButton = betMaxButton.AddComponent<Button>();
		Image betMaxButtonImage = betMaxButton.AddComponent<Image>();
		betMaxButtonImage.sprite = Resources.Load<Sprite>("Images/bt_betmax");
        betMaxButtonImage.SetNativeSize();
		betMaxButtonButton.image = betMaxButtonImage;
		betMaxButtonButton.transition = Selectable.Transition.SpriteSwap;
		SpriteState betMaxButtonButtonState = new SpriteState();
		betMaxButtonButtonState.pressedSprite = Resources.Load<Sprite>("Images/bt_betmax_on");
		betMaxButtonButton.spriteState = betMaxButtonButtonState;
		betMaxButton.transform.localPosition = new Vector3(100f, -400f, 0f);
		betMaxButton.transform.SetParent(background.transform, false);
		betMaxButtonButton.onClick.AddListener(onMaxBet);
		
		GameObject betOneButton = new GameObject();
		Button betOneButtonButton = betOneButton.AddComponent<Button>();
		Image betOneButtonImage = betOneButton.AddComponent<Image>();
		betOneButtonImage.sprite = Resources.Load<Sprite>("Images/bt_betone");
        betOneButtonImage.SetNativeSize();
		betOneButtonButton.image = betOneButtonImage;
		betOneButtonButton.transition = Selectable.Transition.SpriteSwap;
		SpriteState betOneButtonButtonState = new SpriteState();
		betOneButtonButtonState.pressedSprite = Resources.Load<Sprite>("Images/bt_betone_on");
		betOneButtonButton.spriteState = betOneButtonButtonState;
		betOneButton.transform.localPosition = new Vector3(-10f, -400f, 0f);
		betOneButton.transform.SetParent(background.transform, false);
		betOneButtonButton.onClick.AddListener(onBetOne);
		
		GameObject leaderButton = new GameObject();
		Button leaderButtonButton = leaderButton.AddComponent<Button>();
		Image leaderButtonImage = leaderButton.AddComponent<Image>();
		leaderButtonImage.sprite =Resources.Load<Sprite>("Images/bt_leader");
        leaderButtonImage.SetNativeSize();
		leaderButtonButton.image = leaderButtonImage;
		leaderButtonButton.transition = Selectable.Transition.SpriteSwap;
		SpriteState leaderButtonButtonState = new SpriteState();
		leaderButtonButtonState.pressedSprite = Resources.Load<Sprite>("Images/bt_leader_on");
		leaderButtonButton.spriteState = leaderButtonButtonState;
		leaderButton.transform.localPosition = new Vector3(-120f, -400f, 0f);
		leaderButton.transform.SetParent(background.transform, false);
		leaderButtonButton.onClick.AddListener(onLeaderBoard);
		
		freeCredit = new GameObject();
		Button freeCreditButton = freeCredit.AddComponent<Button>();
		Image freeCreditImage = freeCredit.AddComponent<Image>();
		freeCreditImage.sprite = Resources.Load<Sprite>("Images/bt_free");
        freeCreditImage.SetNativeSize();
		freeCreditButton.image = freeCreditImage;
		freeCreditButton.transition = Selectable.Transition.SpriteSwap;
		SpriteState freeCreditButtonState = new SpriteState();
		freeCreditButtonState.pressedSprite = Resources.Load<Sprite>("Images/bt_free_on");
		freeCreditButton.spriteState = freeCreditButtonState;
		freeCredit.transform.localPosition = new Vector3(-230f, -400f, 0f);
		freeCredit.transform.SetParent(background.transform, false);
		freeCredit.AddComponent<Blink>();
		freeCredit.GetComponent<Blink>().startBlink("Images/bt_free_fire");
		freeCreditButton.onClick.AddListener(onFreeCredits);
		
		payTable = new GameObject();
		payTable.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/paytable");
		payTable.GetComponent<Image>().SetNativeSize();
		payTable.transform.SetParent(background.transform, false);
		payTable.transform.localPosition = new Vector3(0f, 135f, 0f);
		payTable.GetComponent<Image>().enabled = false;
		
		GameObject onOff = new GameObject("UpDown");
		Button moreButton = onOff.AddComponent<Button>();
		Image moreButtonImage = onOff.AddComponent<Image>();
		moreButtonImage.sprite = Resources.Load<Sprite>("Images/bt_down");
		moreButtonImage.SetNativeSize();
		moreButton.image = moreButtonImage;
		onOff.transform.localPosition = new Vector3(250f, 330f, 0f);
		onOff.transform.SetParent(background.transform, false);
		moreButton.onClick.AddListener(onMore);
		#endregion
	}
	#endregion
	
	#region - game logic functions ///////////////////////////////////////////////////
	//start spin reel
	private void startSpin() {
		if (isSpinning) return;
		playSound(buttonSound);
		payTable.GetComponent<Image>().enabled = false;
		
		if (credit < (bet * MACHINE) || credit <= 0) {
			if (!isFreeView) {
				onFreeCredits();
			}
			return;
		}
		
		isSpinning = true;
		credit -= bet * MACHINE;
		
		spin_count = SecurityPlayerPrefs.GetInt("SpinCount", 0);
		
		win = 0;
		identicals.Clear();
		
		creditNumber.GetComponent<Number>().SetNumber(credit);
		winNumber.GetComponent<Text>().text = "" + string.Format("{0:#,###0}", win);
		
		if (lucky_timer <= 0) {
			//shuffle index
			if(spin_count == 0 || credit < (bet * 10) || (credit < 1500 && spin_count < 50 && Random.Range(0, 100) < 20) || (credit < 1500 && Random.Range(0, 1000) < 5) || (credit >= 1500 && credit < 7000 && Random.Range(0, 1000) < 4) || (credit >= 7000 && Random.Range(0, 1000) < 3)) {
				lucky_timer = Random.Range (7, 12);
			}
		}
		
		int lucky_value = 35;
		
		if (lucky_timer > 0) {
			lucky_value += 30;
			lucky_timer--;
		}
		
		for(int j = 0; j < MACHINE; j++){
			reel_index[j][0] = Random.Range(0, reel[0].Length);
			reel_index[j][1] = Random.Range(0, reel[1].Length);
			reel_index[j][2] = Random.Range(0, reel[2].Length);
			
			if (Random.Range(0, 100) < lucky_value) {
				reel_index[j][0] = Random.Range(0, reel[0].Length);
			} else {
				reel_index[j][0] = Random.Range(1, reel[0].Length);
			}
			
			if (Random.Range(0, 100) < lucky_value) {
				reel_index[j][1] = Random.Range(0, reel[1].Length);
			} else {
				reel_index[j][1] = Random.Range(1, reel[1].Length);
			}
			
			if (Random.Range(0, 100) < lucky_value) {
				reel_index[j][2] = Random.Range(0, reel[2].Length);
			} else {
				reel_index[j][2] = Random.Range(1, reel[2].Length);
			}
			
			for(int i = 0; i < REEL_COUNT; i++ ) {
				int pre = (reel_index[j][i] - 1 + reel[i].Length) % reel[i].Length;
				int pos = (reel_index[j][i] + 1) % reel[i].Length;
				int cur = (reel_index[j][i]);
				
				reel_item[j][i] = new int[3]{reel[i][pre], reel[i][cur], reel[i][pos]};
			}
			
			payline_win[j] = new int[PAYLINES][];
			win_type[j] = new int[PAYLINES];
			int result = getWin(reel_item[j], ref payline_win[j], ref win_type[j], PAYLINES, bet);
			
			if(result> 0){
				identicals.Add(new int[] {j});
			}
		}
		
		int i1 = 1;
		while(i1 < identicals.Count){
			for(int i2 = 0; i2 <= i1; i2++){
				if(i1 == i2){
					i1++;
					break;
				}
				
				int j1 = identicals[i2][0];
				int j2 = identicals[i1][0];
				
				int[] ref1 = new int[] {reel_item[j1][0][paylines[0][0]], reel_item[j1][1][paylines[0][1]], reel_item[j1][2][paylines[0][2]]};
				Debug.Log("reference: " + ref1[0] + "," + ref1[1] + "," + ref1[2]);
				int[] comp1 = new int[]{reel_item[j2][0][paylines[0][0]], reel_item[j2][1][paylines[0][1]], reel_item[j2][2][paylines[0][2]]};	
				Debug.Log("compare: " + comp1[0] + "," + comp1[1] + "," + comp1[2]);
				
				if(comp1.SequenceEqual(ref1)){
					identicals[i2] = identicals[i2].Concat(identicals[i1]).ToArray();
					identicals.Remove(identicals[i1]);
					Debug.Log("identical:" + identicals.Count);
					break;
				}
			}
		}
		
		int k = 0;
		
		while(k < identicals.Count){
			if(identicals[k].Length < 2){
				identicals.Remove(identicals[k]);
			}else{
				k++;
			}
		}
		
		if(identicals.Count > 0){
			Debug.Log("identical");
			win = win * 2;
		}
		
		spinReels();
	}
	
	private int getWin(int[][] reel_item, ref int[][] payline_win, ref int[] win_type, int payline, int bet){
		int result = 0;
		
		win_type = new int[payline];
		
		for(int k = 0; k < payline; k++){
			payline_win[k] = new int[REEL_COUNT];
			
			int lineWin = 0;
			int[] ref1 = new int[] {reel_item[0][paylines[k][0]], reel_item[1][paylines[k][1]], reel_item[2][paylines[k][2]]};
			
			if(ref1[0] == 1 && ref1[1] == 1 && ref1[2] == 1){
				lineWin = bet == 3 ? 5000 : bet == 2 ? 2500 : 1000;
				
				win_type[k] = 1;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if((ref1[0] == 2 || ref1[0] == 1) && (ref1[1] == 2 || ref1[1] == 1) && (ref1[2] == 2 || ref1[2] == 1)){
				lineWin = 80 * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				
				win_type[k] = 2;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if((ref1[0] == 3 || ref1[0] == 1) && (ref1[1] == 3 || ref1[1] == 1) && (ref1[2] == 3 || ref1[2] == 1)){
				lineWin = 40 * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				
				win_type[k] = 3;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if((ref1[0] == 4 || ref1[0] == 1) && (ref1[1] == 4 || ref1[1] == 1) && (ref1[2] == 4 || ref1[2] == 1)){
				lineWin = 25 * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				
				win_type[k] = 4;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if((ref1[0] == 5 || ref1[0] == 1) && (ref1[1] == 5 || ref1[1] == 1) && (ref1[2] == 5 || ref1[2] == 1)){
				lineWin = 10 * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				
				win_type[k] = 5;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if((ref1[0] == 5 || ref1[0] == 4 || ref1[0] == 3 || ref1[0] == 1) && (ref1[1] == 5 || ref1[1] == 4 || ref1[1] == 3 || ref1[1] == 1) && (ref1[2] == 5 || ref1[2] == 4 || ref1[2] == 3 || ref1[2] == 1)){
				lineWin = 5 * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				
				win_type[k] = 7;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if((ref1[0] == 6 || ref1[0] == 1) && (ref1[1] == 6 || ref1[1] == 1) && (ref1[2] == 6 || ref1[2] == 1)){
				lineWin = 10 * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				
				win_type[k] = 6;
				payline_win[k][0] = 1;
				payline_win[k][1] = 1;
				payline_win[k][2] = 1;
			}else if(ref1[0] == 6 || ref1[1] == 6 || ref1[2] == 6){
				payline_win[k][0] = (ref1[0] == 6 || ref1[0] == 1) ? 1 : 0;
				payline_win[k][1] = (ref1[1] == 6 || ref1[1] == 1) ? 1 : 0;
				payline_win[k][2] = (ref1[2] == 6 || ref1[2] == 1) ? 1 : 0;
				
				int count = (ref1[0] == 6 ? 1 : 0) + (ref1[1] == 6 ? 1 : 0) + (ref1[2] == 6 ? 1 : 0);
				
				lineWin = (count == 2 ? 5 : 2) * bet * (ref1[0] == 1 ? MULTIPLE : 1) * (ref1[1] == 1 ? MULTIPLE : 1) * (ref1[2] == 1 ? MULTIPLE : 1);
				win_type[k] = (count == 2 ? 8 : 9);
			}else{
				win_type[k] = 100;
			}
			
			result += lineWin;
			
			Debug.Log("Result: (" + ref1[0] + "," + ref1[1] + "," + ref1[2] + ") (" + payline_win[k][0] + "," + payline_win[k][1] + "," + payline_win[k][2] + ")" + "  Win: " + result);
		}
		
		win += result;
		
		return result;
	}
	
	private void spinReels(){ //spin reels
		if (isSound) {
			reelSource.clip = reelSound[Random.Range(0, reelSound.Length)];
			reelSource.Play();
		}
		
		//start to spin -> broadcast event to reels 
		for(int j = 0; j < MACHINE; j++){
			for(int i = 0; i < REEL_COUNT; i++){
				GameObject reel = GameObject.Find("Reel_" + j + "_" + i);
				reel.GetComponent<Reel>().spinReel(0.2f * i);
				reel_status[j][i] = 1;
			}
			
			machine_status[j] = 1;

			GameObject.Find("Reel_" + j + "_0").GetComponent<Reel>().stopReel(Random.Range(20, 30) * 0.03f, reel_index[j][0]);
		}
	}
	
	private void onReelBroke(int value){ //reel broke
		int j = value / 100;
		int i = (value - j * 100) / 10;
		int type = value % 10;
		
		if(type < 2){
			int turn = Random.Range(5, 8);
			if(type == 1 && turn == 2 && reel_item[i][0][paylines[0][0]] == 1 && reel_item[i][1][paylines[0][1]] == 1){
				turn += Random.Range(20, 30);
			}
			GameObject.Find("Reel_" + i + "_" + (type + 1)).GetComponent<Reel>().stopReel((turn + j) * 0.03f, reel_index[i][(type + 1)]);
		}
	}
	
	private void onReelStopped(int value){ //reel stopped	
		playSound(stopSound); 
		
		int machine = value / 10;
		int reel_tag = value % 10;
		reel_status[machine][reel_tag] = 0;
		
		int sum = Mathf.Max (reel_status[machine]);
		
		if(sum == 0) {
			if(isSound) {
				reelSource.Stop();
			}
			machine_status[machine] = 0;
			if(Mathf.Max (machine_status) == 0){
				stopSpin();
			}
		}	
	}
	
	private IEnumerator adjustReel(int machine, int tag){
		if(tag < REEL_COUNT){
			if(reel_adjust[machine][tag] < 0){
				playSound(adjustSound);
				GameObject.Find("Reel_" + machine + "_" + tag).GetComponent<Reel>().startAdjust(reel_adjust[machine][tag]);
			}else if(reel_adjust[machine][tag] > 0){
				playSound(adjustSound);
				GameObject.Find("Reel_" + machine + "_" + tag).GetComponent<Reel>().startAdjust(reel_adjust[machine][tag]);
			}else{
				yield return new WaitForSeconds(0.1f);
				StartCoroutine(adjustReel(machine, tag + 1));
			}
		}else{ 
			stopSpin();
		}
	}
	
	private void onReelAdjusted(int value){ //reel adjusted stopped
		int machine = value / 10;
		int tag = value % 10;
		StartCoroutine(adjustReel(machine, (tag + 1)));
	}
	
	private void stopSpin(){
		if(win > 0){
			playSound(winSound, 0.3f);
		}else{				
			playSound(loseSound);
		}
		
		updateResult();
		
		if(win == 0){
			isSpinning = false;
		}else{
			isRunLineEffect = true;
			
			int min_win_type = 100;
			
			for(int i = 0; i < MACHINE; i++){
				if(Mathf.Min(win_type[i]) < 100){
					StartCoroutine(runLineEffect(i, 0));
					
					if(win / bet >= 10){
						for(int j = 0; j < REEL_COUNT; j++){
							GameObject.Find ("ReelCover_" + i + "_" + j).GetComponent<Effect>().runEffect("Images/reel_cover_on");
						}
					}
				}
				
				min_win_type = Mathf.Min(min_win_type, Mathf.Min(win_type[i]));
			}
			
			Debug.Log("min_win_type = " + min_win_type);
			
			if(identicals.Count > 0){
				show = new GameObject();
				show.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/txt_twins");
				show.GetComponent<Image>().SetNativeSize();
				show.transform.SetParent(gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			}else if(min_win_type == 1){
				show = new GameObject();
				show.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/txt_super");
				show.GetComponent<Image>().SetNativeSize();
				show.transform.SetParent(gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			}else if(min_win_type == 2){
				show = new GameObject();
				show.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/txt_triple");
				show.GetComponent<Image>().SetNativeSize();
				show.transform.SetParent(gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			}else if(min_win_type == 3 || min_win_type == 4 || min_win_type == 5){
				show = new GameObject();
				show.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/txt_awesome");
				show.GetComponent<Image>().SetNativeSize();
				show.transform.SetParent(gameView.transform, false);
				show.transform.localScale = Vector3.zero;
				timerEffect = 0f;
				isRunEffect = true;
			}
		}
	}
	
	private IEnumerator runLineEffect(int machine, int payline){
		if(isRunLineEffect){
			if(payline_win[machine][payline][0] > 0 || payline_win[machine][payline][1] > 0 || payline_win[machine][payline][2] > 0){
				for(int i = 0; i < REEL_COUNT; i++){
					if(payline_win[machine][payline][i] > 0){
						GameObject.Find("Reel_" + machine + "_" + i).GetComponent<Reel>().runEffect(paylines[payline][i] - 1);
					}
				}
				
				yield return new WaitForSeconds(0.5f);
				
				StartCoroutine(runLineEffect(machine, (payline + 1) % PAYLINES));
			}else{
				StartCoroutine(runLineEffect(machine, (payline + 1) % PAYLINES));
			}
		}else{
			yield break;
		}
	}
	
	private void onNumberAnimationEnded(){
		if(isSpinning){
			isSpinning = false;
			isRunLineEffect = false;
			
			int random_show = Random.Range(0, 100);
			
			if(random_show < 5 || (random_show < 10 && win >= 50)){
				if(!isReview && spin_count > 30) {
					Utilities.PopupAlert("Review", "Are your enjoying 'Triple Slots x2'? Please rate and review 'Triple Slots x2'!", "Later", "Review", "Review");
				}
			}
		}
	}
	
	private void updateResult() {
		credit += win;
		creditNumber.GetComponent<Number>().SetNumberWithAnimation(credit);
		winNumber.GetComponent<Text>().text = "" + string.Format("{0:#,###0}", win);
		
		SecurityPlayerPrefs.SetInt("Credit", credit);
		SecurityPlayerPrefs.SetInt("Bet", bet);
		SecurityPlayerPrefs.SetInt("WinAll", SecurityPlayerPrefs.GetInt("WinAll", 0) + win);
		SecurityPlayerPrefs.SetInt("SpinCount", SecurityPlayerPrefs.GetInt("SpinCount", 0) + 1);
		
		for(int i = 0; i < MACHINE; i++){
			SecurityPlayerPrefs.SetString("Reel" + (i + 1), "" + (reel_index[i][0] - reel_adjust[i][0]) + "|" + (reel_index[i][1] - reel_adjust[i][1]) + "|" + (reel_index[i][2] - reel_adjust[i][2]));
		}
		
		int winAll = SecurityPlayerPrefs.GetInt("WinAll", win);
		
		if(win > 0) {
			Social.ReportScore(winAll, "YOUR_LEADERBOARD_ID", success => {
				if(success) {
					Debug.Log("ReporotScore: Success");
				}else{
					Debug.Log("ReporotScore: Fail");
				}
			});
			
			for(int j = 0; j < MACHINE; j++){
				for(int i = 0; i < win_type[j].Length; i++){
					if(win_type[j][i] <= achievementID.Length){
						Social.ReportProgress(achievementID[win_type[j][i] - 1], 100.0, 
							success => {
						});
					}
				}
			}
		}
		
		if(identicals.Count > 0){
			Social.ReportProgress(achievementXID[0], 100.0, 
				success => {
			});
		}
	}
	#endregion
	
	#region - event handler ///////////////////////////////////////////////////
	private void onMaxBet() {
		if(isSpinning) return;
		
		playSound(buttonSound);
		
		if (credit <= 0) {
			if (!isFreeView) {
				onFreeCredits();
			}
			return;
		}
		
		bet = Mathf.Min(MAXBET, credit);
		betNumber.GetComponent<Text>().text = "" + bet;
		startSpin();
	}
	
	private void onBetOne() {
		if(isSpinning) return;
		
		playSound(buttonSound);
		bet = 1 + bet % MAXBET;
		betNumber.GetComponent<Text>().text = "" + bet;
		SecurityPlayerPrefs.SetInt("Bet", bet);
	}
	
	private IEnumerator highlightLine(int lines) {
		for(int i = 0; i < MACHINE; i++){
			for(int j = 0; j < lines; j++){
				((GameObject)paylineImages[i][j]).GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);
				((GameObject)paylineImages[i][j]).transform.SetAsLastSibling();
			}
			for(int j = lines; j < paylineImages[i].Count; j++){
				((GameObject)paylineImages[i][j]).GetComponent<Image>().color = new Color (1f, 1f, 1f, 0.3f);
			}
			
			yield return new WaitForSeconds (0.3f);
			
			for(int j = 0; j < lines; j++){
				((GameObject)paylineImages[i][j]).GetComponent<Image>().color = new Color (1f, 1f, 1f, 0.3f);
			}
		}
	}
	
	private void onMore() {
		if(isSpinning) return;
		playSound(buttonSound);
		if(payTable.GetComponent<Image>().enabled == true) {
			payTable.GetComponent<Image>().enabled = false;
			GameObject.Find("UpDown").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_down");
		} else {
			payTable.GetComponent<Image>().enabled = true;
			GameObject.Find("UpDown").GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/bt_up");
		}
	}
	
	private void onCompany(){
		playSound(buttonSound);
		Application.OpenURL(DEVELOPER_URL_ANDROID);
	}

	private void onNoAd(){
		playSound(buttonSound);
		Debug.Log("onNoAD");
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			#if UNITY_IPHONE
			_InAppInit();
			_BuyItem("com.midalio.triplex2.iap.noad");
			#endif
		}
	}
	
	public void ResultBuyItem(string strResult) {
		if(strResult.Equals("faileIAP")){ //IAP failed
			Debug.Log("IAP failed.");
		}else if(strResult.Equals("cancelIAP")){ //IAP cancled
			Debug.Log("IAP cancled.");
		}else{
			isNoAD = true;
			SecurityPlayerPrefs.SetString("isNoAD", isNoAD.ToString());
		}
	}
	
	private void onRestore(){
		playSound(buttonSound);
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			#if UNITY_IPHONE
			_InAppInit();
			_RestoreCompletedTransactions();
			#endif
		}
	}
	
	public void ResultRestoreItem(string strRestoreItemId){
		if(strRestoreItemId == "com.midalio.triplex2.iap.noad"){
			Debug.Log("Restore completed.");
			isNoAD = true;
			SecurityPlayerPrefs.SetString("isNoAD", isNoAD.ToString());
		}else{
			Debug.Log("Restore failed.");
		}
	}
	
	private IEnumerator wwwBannerInfo(){
		string url = CROSS_URL + "&platform=" + (Application.platform == RuntimePlatform.IPhonePlayer ? "ios" : "android" ) + "&lang=" + Language();
		
		Debug.Log("url:" + url);
		
		WWW www = new WWW(url);
		yield return www;
		
		string bannerInfo = www.text;
		string[] bannerInfoArray = bannerInfo.Split('|');
		
		if(bannerInfoArray.Length >= 2 && bannerInfoArray[0].Length > 0){
			string imageURL = bannerInfoArray[0];
			bannerLink = bannerInfoArray[1];
			
			string[] urlArray = imageURL.Split('/');
			string fileName = urlArray[urlArray.Length - 1];
			string filePath = Application.temporaryCachePath + "/" + fileName;
			
			if(System.IO.File.Exists(filePath)){
				Debug.Log ("filePath: " + filePath);
				
				byte[] fileData = System.IO.File.ReadAllBytes(filePath);
				Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
				texture.LoadImage(fileData);
				
				if(!isBanner){
					showBanner(texture);
				}
			}else{
				StartCoroutine(wwwBannerImage(imageURL));
			}
		}
	}
	
	private IEnumerator wwwBannerImage(string imageUrl){
		WWW www = new WWW(imageUrl);
		yield return www;
		if(www.error != null) yield break;
		
		Texture2D texture = www.texture;
		
		string[] urlArray = imageUrl.Split('/');
		string fileName = urlArray[urlArray.Length - 1];
		string suffix = fileName.Substring(fileName.Length - 3).ToLower();
		string filePath = Application.temporaryCachePath + "/" + fileName;
		
		byte[] bytes = suffix.Equals("png") ? texture.EncodeToPNG() : texture.EncodeToJPG();
		
		System.IO.File.WriteAllBytes(filePath, bytes);
		
		if(!isBanner){
			showBanner(texture);
		}
	}
	
	private void showBanner(Texture2D texture){
		isBanner = true;
		
		GameObject backScreen = new GameObject("BlackScreen");
		backScreen.AddComponent<Image>().color = new Color(0, 0, 0, 0.3f);
		backScreen.GetComponent<RectTransform>().offsetMin = new Vector2(-W_WIDTH / 2f, -W_HEIGHT / 2f);
		backScreen.GetComponent<RectTransform>().offsetMax = new Vector2 (W_WIDTH / 2f, W_HEIGHT / 2f);
		backScreen.transform.localPosition = new Vector3(0f, 0f, 0f);
		backScreen.transform.SetParent(bannerView.transform, false);
		
		GameObject banner = new GameObject("Banner");
		Button bannerButton = banner.AddComponent<Button>();
		Image bannerImage = banner.AddComponent<Image>();
		bannerImage.sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector3(0.5f, 0.5f));
		bannerImage.SetNativeSize();
		bannerButton.image = bannerImage;
		banner.transform.localPosition = new Vector3(0f, 0f, 0f);
		banner.transform.SetParent(bannerView.transform, false);
		bannerButton.onClick.AddListener(onBannerClick);
		
		if(texture.width * 1.1f > W_WIDTH || texture.height * 1.1f > W_HEIGHT){
			float rate = 1f / Mathf.Max(texture.width * 1.1f / W_WIDTH , texture.height * 1.1f / W_HEIGHT);
			banner.transform.localScale = new Vector3(rate, rate, 1f);
		}
		
		GameObject btn_close = new GameObject("BannerClose");
		bannerButton = btn_close.AddComponent<Button>();
		bannerImage = btn_close.AddComponent<Image>();
		bannerImage.sprite = Resources.Load<Sprite>("Images/bt_close");
        bannerImage.SetNativeSize();
		bannerButton.image = bannerImage;
		btn_close.transform.localPosition = new Vector3(texture.width / 2 - 10, texture.height / 2 - 10, 0f);
		btn_close.transform.SetParent(banner.transform, false);
		bannerButton.onClick.AddListener(closeBanner);
		
		SecurityPlayerPrefs.SetString("banner", System.DateTime.UtcNow.ToString());
	}
	
	private void closeBanner(){
		playSound(buttonSound);
		
		GameObject backScreen = GameObject.Find("BlackScreen");
		Destroy(backScreen);
		
		GameObject banner = GameObject.Find("Banner");
		Destroy(banner);
		
		isBanner = false;
	}
	
	private void onBannerClick(){
		Application.OpenURL(bannerLink);
		closeBanner();
	}
	#endregion
	
	#region - event handler of footer view: sound, backword, no ad, leader board, achivement, review, information, setting
	#region - play sound
	private void playSound(AudioClip clip, float volumn = 1f, float delay = 0f) {
		if(isSound) {
			if(delay > 0f) {
				audioSource.clip = clip;
				audioSource.PlayDelayed(delay);
			}else{
				audioSource.PlayOneShot(clip, volumn);
			}
		}
	}
	#endregion
	
	private void ResultConfirmView(string strResult) {
		if(strResult.Equals("Review")){
			isReview = true;
			SecurityPlayerPrefs.SetString("isReview", isReview.ToString());
			onReview();
		}
	}
	
	
	
	// popup
	private void onFreeCredits() {
		Debug.Log("onFreeCredits");
		playSound(buttonSound);
		creditNumber_free.GetComponent<Number>().SetNumber(credit);
		isFreeView = true;
		freeView.transform.localPosition = new Vector3(0f, 0f);
		
		if(!isNoAD){
			GoogleMobileAdsScript mob = gameObject.GetComponent<GoogleMobileAdsScript>();
			if(mob.isActiveAndEnabled) {
				mob.ShowInterstitial();
			}
		}
	}
	
	private void closeFreeCredits() {
		playSound(buttonSound);
		isFreeView = false;
		freeView.transform.localPosition = new Vector3(-W_WIDTH , 0f);
		
		int random_show = Random.Range(0, 100);
		
		if(random_show < 5 && !isReview && spin_count > 50) {
			Utilities.PopupAlert("Review", "Are your enjoying 'Triple Slots x2'? Please rate and review 'Triple Slots x2'!", "Later", "Review", "Review");
		}
	}

	//information/setting popup
	private void onSetting() {
		Debug.Log("onSetting");
		playSound(buttonSound);
		isInfoView = true;
		infoView.transform.localPosition = new Vector3(0f, 0f);
		
		if(!isNoAD){
			GoogleMobileAdsScript mob = gameObject.GetComponent<GoogleMobileAdsScript>();
			if(mob.isActiveAndEnabled) {
				mob.ShowInterstitial();
			}
		}
	}

	private void closeSetting() {
		playSound(buttonSound);
		isInfoView = false;
		infoView.transform.localPosition = new Vector3(W_WIDTH, 0f);
		
		int random_show = Random.Range(0, 100);
		if(random_show < 5 && !isReview && spin_count > 50) {
			Utilities.PopupAlert("Review", "Are your enjoying 'Triple Slots x2'? Please rate and review 'Triple Slots x2'!", "Later", "Review", "Review");
		}
	}

	//alert popup
	private void showAlert(string title, string body, string[] button){
	}
	
	private void closeAlert(){
	}

	//button action
	private void getHourly() {
		if(isHourly) {
			playSound(creditSound, 1f, 0.1f);
			playSound(buttonSound);
			
			hourly = System.DateTime.UtcNow.AddHours(4f);
			SecurityPlayerPrefs.SetString("hourly", hourly.ToString());
			credit += HOURLY_REWARD;
			
			creditNumber.GetComponent<Number>().SetNumber(credit);
			creditNumber_free.GetComponent<Number>().SetNumber(credit);
			SecurityPlayerPrefs.SetInt("Credit", credit);
			
			isHourly = false;
			hourlyText.enabled = true;
			hourlyGetText.enabled = false;
			GameObject.Find("HourlyObject").GetComponent<Button>().interactable = false;
			updateTimer();
		}
	}
	
	private void getDaily() {
		if(isDaily) {
			playSound(creditSound, 1f, 0.1f);
			playSound(buttonSound);
			
			daily = System.DateTime.UtcNow.AddDays(1f);
			SecurityPlayerPrefs.SetString("daily", daily.ToString());
			credit += DAILY_REWARD;
			
			creditNumber.GetComponent<Number>().SetNumber(credit);
			creditNumber_free.GetComponent<Number>().SetNumber(credit);
			SecurityPlayerPrefs.SetInt("Credit", credit);
			
			isDaily = false;
			dailyText.enabled = true;
			dailyGetText.enabled = false;
			GameObject.Find("DailyObject").GetComponent<Button>().interactable = false;
			updateTimer();
		}
	}

	private void getAdReward() {
		if(isAdTimed) {
			playSound(creditSound, 1f, 0.1f);
			
			ad = System.DateTime.UtcNow.AddMinutes(5f);
			SecurityPlayerPrefs.SetString("ad", ad.ToString());
			credit += AD_REWARD;
			
			creditNumber.GetComponent<Number>().SetNumber(credit);
			creditNumber_free.GetComponent<Number>().SetNumber(credit);
			SecurityPlayerPrefs.SetInt("Credit", credit);
			
			isAdTimed = false;
			adText.enabled = true;
			adWatchText.enabled = false;
			GameObject.Find("RewardAds").GetComponent<Button>().interactable = false;
			updateTimer();
		}
	}
	
	private void onRewardAds(){
		playSound(buttonSound);
		
		if(Advertisement.IsReady("rewardedVideo")){
			Debug.Log("Advertisement.IsReady");
			
			var options = new ShowOptions {
				resultCallback = HandleShowResult
			};
			
			Advertisement.Show("rewardedVideo", options);
		}
	}
	
	void HandleShowResult (ShowResult result){
		switch (result){
			case ShowResult.Finished:
				Debug.Log("The ad was successfully shown.");
				getAdReward();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}
	
	private void onLeaderBoard() {
		Debug.Log("onLeaderBoard");
		playSound(buttonSound);
		
		if(!Social.localUser.authenticated){
			Social.localUser.Authenticate(HandleAuthenticated);
		}
		
		PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
	}
	
	private void onAchievement() {
		Debug.Log("onAchievement");
		playSound(buttonSound);
		
		if(!Social.localUser.authenticated){
			Social.localUser.Authenticate(HandleAuthenticated);
		}
		
		Social.ShowAchievementsUI();
	}

	private void onReview() {
		playSound(buttonSound);
		Application.OpenURL(REVIEW_URL_ANDROID);
	}

	private void addSoundButton(string name, GameObject parent, Vector3 position) {
		GameObject soundButton = new GameObject(name);
		soundButton.AddComponent<Image>().sprite = Resources.Load<Sprite>("Images/Main/bt_sound_" + (isSound ? "on" : "off"));
		soundButton.GetComponent<Image>().SetNativeSize();
		soundButton.AddComponent<Button>().image = soundButton.GetComponent<Image>();
		soundButton.GetComponent<Button>().onClick.AddListener(onChangeSoundSetting);
		soundButton.transform.SetParent(parent.transform, false);
		soundButton.transform.localPosition = position;
	}
	
	private void onChangeSoundSetting() {
		isSound = !isSound;
		
		GameObject soundButton = GameObject.Find("soundButton");
		soundButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Main/bt_sound_" +	(isSound ? "on" : "off"));
		soundButton = GameObject.Find("soundButton_inner");
		soundButton.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Main/bt_sound_" +	(isSound ? "on" : "off"));
		
		SecurityPlayerPrefs.SetString("isSound", isSound.ToString());
		playSound(buttonSound);
		
		if(isSound && Mathf.Min(machine_status) > 0){
			reelSource.Play();
		}else{
			reelSource.Stop();
		}
	}
	#endregion
	
	private void updateTimer(){
		ticks = System.DateTime.UtcNow.Ticks;
		
		if(!isHourly){
			if((hourly.Ticks - ticks) < 0){
				hourlyText.enabled = false;
				hourlyGetText.enabled = true;
				isHourly = true;
				GameObject.Find("HourlyObject").GetComponent<Button>().interactable = true;
				
				 freeCredit.GetComponent<Blink>().resumeBlick();
			}else{
				System.TimeSpan hourlyTime = new System.TimeSpan(hourly.Ticks - ticks);
				hourlyText.text = "" + hourlyTime.ToString().Substring(0,8);
			}
		}
		
		if(!isDaily){
			if((daily.Ticks - ticks) < 0){
				dailyText.enabled = false;
				dailyGetText.enabled = true;
				isDaily = true;
				GameObject.Find("DailyObject").GetComponent<Button>().interactable = true;
				
				freeCredit.GetComponent<Blink>().resumeBlick();
			}else{
				System.TimeSpan dailyTime = new System.TimeSpan(daily.Ticks - ticks);
				dailyText.text = "" + dailyTime.ToString().Substring(0,8);
			}
		}
		
		if(!isAdTimed){
			if((ad.Ticks - ticks) < 0){
				adText.enabled = false;
				adWatchText.enabled = true;
				GameObject.Find("RewardAds").GetComponent<Button>().interactable = true;
				
				freeCredit.GetComponent<Blink>().resumeBlick();
				
				isAdTimed = true;
			}else{
				System.TimeSpan adTime = new System.TimeSpan(ad.Ticks - ticks);
				adText.text = "Next ad in " + adTime.ToString().Substring(3,5);
			}
		}
	}
	
	private void Update() {
		if(!isHourly || !isDaily || !isAdTimed){
			if(ticks / 10000000 < System.DateTime.UtcNow.Ticks / 10000000){
				updateTimer();
			}
		}
		
		if(!isHourly && !isDaily && !isAdTimed){
			freeCredit.GetComponent<Blink>().pauseBlink();
		}
		
		if(isRunEffect){
			if(timerEffect > 2f){
				DestroyImmediate(show);
				isRunEffect = false;
			}else{
				timerEffect += Time.deltaTime;
				float value = Mathf.Min(1f, 2f * (1f - Mathf.Abs(timerEffect - 1f)));
				show.transform.localScale = Vector3.one * value;
			}
		}
	}
	
	void OnApplicationPause (bool paused)
	{
		//check to send a notification
		if(paused == true)
		{	
			if(hourly > System.DateTime.UtcNow) {
				int id = 1;
				System.TimeSpan time = hourly - System.DateTime.UtcNow;
				long timestamp = (long) time.TotalSeconds;
				Utilities.SendNotification(id, timestamp, PROJECT_NAME, "Wow! Free Credits are now available on Triple Slots x2!");
			}
			
			if(daily > System.DateTime.UtcNow) {
				int id = 2;
				System.TimeSpan time = daily - System.DateTime.UtcNow;
				long timestamp = (long) time.TotalSeconds;
				Utilities.SendNotification(id, timestamp, PROJECT_NAME, "Execellent! " + DAILY_REWARD + " Free Credits are now available on Triple Slots x2!");
			}
			
			Utilities.SendNotification(3, 3 * 24 * 60 * 60, PROJECT_NAME, "Come back to Triple Slots x2 and Get Super Multiplied Wins! ");
			Utilities.SendNotification(4, 7 * 24 * 60 * 60, PROJECT_NAME, "You're missing FREE CREDITS and a chance of BIG WIN!");
			Utilities.SendNotification(5, (long)(15.625 * 24 * 60 * 60), PROJECT_NAME, "Let's enjoy lucky with Triple Slots x2!");
			Utilities.SendNotification(6, 30 * 24 * 60 * 60, PROJECT_NAME, "Hey! Triple Slots x2 is waiting for your BIG WIN!!");
			Utilities.SendNotification(7, 2 * 30 * 24 * 60 * 60, PROJECT_NAME, "Just SPIN and get REWARDS on Triple Slots x2!!");
			Utilities.SendNotification(8, 3 * 30 * 24 * 60 * 60, PROJECT_NAME, "Come & check your LEADERBOARD RANK now! FREE CREDITS are ready!");
			
			ArrayList arrayList = new ArrayList();
			
			arrayList.Add("101|xxxx-01-01|Lucky New Year with Triple Slots x2!!");
			arrayList.Add("102|xxxx-02-14|Happy Valentine's Day! Come back & Enjoy Triple Slots x2!");
			arrayList.Add("103|xxxx-03-17|Triple Slots x2 is a perfect game to celebrate St. Patrick's Day!");
			arrayList.Add("104|xxxx-07-04|Play Triple Slots x2 and celebrate this Independence Day!");
			arrayList.Add("105|xxxx-10-31|Triple Slots x2 wishes scary BIG win in this Halloween!");
			arrayList.Add("106|xxxx-12-24|Merry Christmas!! Let's make a big win with Triple Slots x2!");
			arrayList.Add("107|xxxx-12-25|We hope your Christmas be lucky with Triple Slots x2!!");
			
			arrayList.Add("163|2016-05-08|Happy Mother's Day!! Let's make big luck with Triple Slots x2!");
			arrayList.Add("164|2016-06-19|Happy Father's Day!! Your dream will come true with Triple Slots x2!");
			arrayList.Add("165|2016-11-24|Happy Thanksgiving! Come and play Triple Slots x2!");
			arrayList.Add("166|2016-11-25|Enjoy a successful Black Friday shopping with Triple Slots x2!");
			
			arrayList.Add("171|2017-01-28|Happy Lunar New Year with Triple Slots x2!!");
			arrayList.Add("172|2017-04-16|Happy Easter! Now open and play Triple Slots x2!!");
			arrayList.Add("173|2017-05-14|Happy Mother's Day!! Let's make big luck with Triple Slots x2!");
			arrayList.Add("174|2017-06-18|Happy Father's Day!! Your dream will come true with Triple Slots x2!");
			arrayList.Add("175|2017-11-23|Happy Thanksgiving! Come and play Triple Slots x2!");
			arrayList.Add("176|2017-11-24|Enjoy a successful Black Friday shopping with Triple Slots x2!");
			
			arrayList.Add("181|2018-02-16|Happy Lunar New Year with Triple Slots x2!!");
			arrayList.Add("182|2018-04-01|Happy Easter! Now open and play Triple Slots x2!!");
			
			foreach(object obj in arrayList) {
				string item = obj.ToString();
				string[] items = item.Split('|');
				if(items.Length != 3) continue;
				
				string message = items[2];
				int id = int.Parse(items[0]);
				
				System.DateTime time;
				if(items[1].Contains("xxxx")) {
					time = System.DateTime.Parse(items[1].Replace("xxxx", System.DateTime.Now.Year.ToString())).AddHours(UnityEngine.Random.Range(12, 21));
					
					if(time.DayOfYear < System.DateTime.Now.DayOfYear) {
						time = time.AddYears(1);
					}
				} else {
					time = System.DateTime.Parse(items[1]).AddHours(UnityEngine.Random.Range(12, 21));
					
					if(time < System.DateTime.Now) continue; // passed
				}
				
				System.TimeSpan time1 = time - System.DateTime.UtcNow;
				
				Utilities.SendNotification(id, (long)time1.TotalSeconds, PROJECT_NAME, message);
			}
		}
		else
		{
			Utilities.CancelNotification(1);
			Utilities.CancelNotification(2);
		}
		
		if (paused == true) { //check to show a banner
			return;
		}
		
		string bannerTimeString = SecurityPlayerPrefs.GetString("banner", string.Empty);
		if(bannerTimeString.CompareTo(string.Empty) == 0) {
			bannerTimeString = System.DateTime.UtcNow.ToString();
			SecurityPlayerPrefs.SetString("banner", bannerTimeString);
		}
		
		System.DateTime bannerTime = System.DateTime.Parse(bannerTimeString);
		if(bannerTime.AddHours(4).CompareTo(System.DateTime.UtcNow) < 0) {
			StartCoroutine(wwwBannerInfo());
		}
	}

	private string Language() {
		SystemLanguage language = Application.systemLanguage;
		if(language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified) return "zh";
		if(language == SystemLanguage.Korean) return "ko";
		if(language == SystemLanguage.Japanese) return "ja";
		if(language == SystemLanguage.ChineseTraditional) return "tw";
		if(language == SystemLanguage.Vietnamese) return "vi";
		if(language == SystemLanguage.Thai) return "th";
		if(language == SystemLanguage.Indonesian) return "id";
		if(language == SystemLanguage.Arabic) return "ar";
		if(language == SystemLanguage.French) return "fr";
		if(language == SystemLanguage.German) return "de";
		if(language == SystemLanguage.Portuguese) return "pt";
		if(language == SystemLanguage.Russian) return "ru";
		if(language == SystemLanguage.Spanish) return "es";
		if(language == SystemLanguage.Italian) return "it";
		if(language == SystemLanguage.Turkish) return "tr";
		return "en";
	}
}
