/*
 * Drives the menus, unlock shop, level and round selection, race start countdown and results
 * screens of a single-scene animal racing game, keeping the visible panels in step with
 * GameManager.Instance.mainstate. Button handlers change that state or PlayerPrefs keys, and
 * Update redraws whichever panel matches the state, runs the start countdown and level timer, and
 * keeps the garage car display in step with JeepButtonCounter. Scene changes go through reloading
 * "GamePlay": static flags and PlayerPrefs keys such as onrestart1 and Selectedlevels carry the
 * choice across, and Start reads them back. Many steps are delayed with Invoke, so their order
 * depends on the delays.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;
using SWS;
using UnityStandardAssets.Utility;


public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// Awake indexes entries 0 to 29 of this array, 0 to 9 of muzzle and 0 to 2 of goggle, so each
	/// needs at least that many entries.
	/// </summary>
	public GameObject[] chesttexture;
	public GameObject[] muzzle;
	public GameObject[] goggle;
	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject levelsObj;
	public GameObject pauseObj;
	public GameObject gameOverObj;
	public GameObject levelCompleteObj;
	public GameObject howToPlayObj;
	public GameObject quitObj;
	/// <summary>
	/// Indexed by JeepButtonCounter and its neighbours; Start, Next, Previous and Update each
	/// assume five entries, indices 0 to 4.
	/// </summary>
	public GameObject [] grageCarsArray;
	public GameObject [] levelsArray;
	public GameObject [] levelsArrayo;
	public GameObject [] targetArray;
	public GameObject [] selection;
	public GameObject [] camsel;
	public GameObject [] playlock;
	public GameObject [] playselection;
	public GameObject [] playbuttontest;
	/// <summary>
	/// One-based car index, kept between 1 and 5 by Next and Previous; arrays are indexed with
	/// JeepButtonCounter - 1 for the current car.
	/// </summary>
	public int JeepButtonCounter = 1;
	public int LevelButtonCounter = 1;
	/// <summary>
	/// Records the direction of the last garage step, so Update knows which neighbouring car to
	/// hide: index counter - 2 after Next, index counter after Previous.
	/// </summary>
	public bool isNext;
	public bool isNextlevel;
	public bool isNotDisableFunction;
	public GameObject nextButton; 
	public GameObject previousButton;
	public GameObject levelpannel;
	public GameObject jeepmenu;
	public GameObject mainmenuecam;
	/// <summary>
	/// Chosen mode from 1 to 5; StartLevel1 picks the time limit and scene objects from it, and
	/// Update picks which rival is released at "GO".
	/// </summary>
	public int levels = 1;
	public GameObject RcciCanvas;
	public GameObject level2lock;
	public GameObject level3lock;
	public GameObject level4lock;
	public GameObject level5lock;
	public GameObject level6lock;
	public GameObject level7lock;
	public GameObject level8lock;
	public GameObject level9lock;
	public GameObject level10lock;
	public GameObject level11lock;
	public GameObject level12lock;
	public GameObject level13lock;
	public GameObject level14lock;
	public GameObject level15lock;
	public Text levelnum;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject Player;
	public Transform playerCar;
	public GameObject notenoughpoints;
	public Text timer;
	/// <summary>
	/// Seconds left in the race; counted down only while the state is GAME, and reaching zero calls
	/// Gameover.
	/// </summary>
	public float time;
	public GameObject isloading;
	/// <summary>
	/// Static, so it outlives the reload of "GamePlay"; Start opens the level panel instead of the
	/// main menu while it is true.
	/// </summary>
	public static bool islevelselection;
	public static bool isroundselection;
	public Text youLose ;
	public int levelss;
	/// <summary>
	/// Starts true and is cleared only by levelcomplwtwspeebss in this class, so the completion ad
	/// and pause run at most once for each loaded copy of this object.
	/// </summary>
	public bool iscomplete = true;
	public GameObject screendamage;

	private static GUIManager instance;
	/// <summary>
	/// Start countdown in seconds. Update shows it while it is between 0 and 3 and switches to "GO"
	/// at 1 or below. Once it drops below zero it is parked at 10, which the decrement in Update
	/// skips.
	/// </summary>
	public float Starttime = 3f;

	public GameObject AnimSetBost;
	public Animator anim;
	public GameObject pannell;
	public static Vector3 carpo;
	public GameObject maincanm;
	public GameObject selectioncam;
	public GameObject suportcam;
	public GameObject rabitcam;
	public GameObject gamecam1;
	public GameObject gamecam2;
	public GameObject SIDECAM;
	public GameObject SIDECAM2;
	public GameObject SIDECAM3;
	public GameObject SIDECAM4;
	public GameObject SIDECAM5;
	public GameObject notenoygjcoin;
	public Animator anim1;
	public Animator anim2;
	public Animator anim3;
	public Animator anim4;
	public Animator anim5;
	public Animator anim6;
	public Animator anim7;
	public Animator anim8;

	public GameObject purchaseitgoogle;
	public GameObject purchaseitchest;
	public GameObject purchaseitmuzzle;

	public GameObject startobject;
	public GameObject round2lock;
	public GameObject round3lock;
	public GameObject round4lock;
	public GameObject round5lock;
	public GameObject tornmentlock;
	public GameObject horselock;
	public GameObject tigerlock;
	public Animator up;
	public Animator down;
	public Animator animp1;
	public Animator animp2;
	public Animator animp3;
	public Animator animp4;
	public Animator animp5;
	public Animator animp6;
	public Animator animp7;
	public Animator animp8;
	public GameObject [] allcames;

	public GameObject camcomplete;
	public GameObject camcomplete2;
	public GameObject camcomplete3;
	public GameObject camcomplete4;
	public GameObject camcomplete5;
	public bool iscompletetest;

	public GameObject GamePlayObjects;

	public Text starttime; 

	public GameObject[] opponentcars;

	public bool isstarttime;
	[SerializeField]
	InappPurchases Inapp;

	public GameObject horsevsd;
	public GameObject tigersvsd;
	public GameObject nextgame;
	public GameObject nextrounds;
	public GameObject suppotpannel;

	public bool raceee;
	public GameObject Quickrace;
	public GameObject tounments;
	public GameObject horsevsdog;
	public GameObject tigervsdog;
	public GameObject roundpannel;
	/// <summary>
	/// Tournament stage from 1 to 5, set by round1 to final; levelcomplwtwspeebss unlocks the next
	/// stage from it.
	/// </summary>
	public int round;
	public GameObject internetnotworking;

	/// <summary>
	/// Static flag raised by Rewardedvideopp just before the rewarded ad is requested, so other
	/// classes can see that the ad came from that button.
	/// </summary>
	public static bool isadmrevideo;

	public GameObject continuebuttonon;
	public Text levelcomtext;

	public bool isscoreadd;

	public GameObject level1to8;
	public GameObject level9t015;

	public GameObject RABIT;
	public GameObject Doggmenue;
	public GameObject Doggameplay;



	public GameObject gamegotext;
	public Text Lap1;
	public int Lap;

	public Text speedt;
	public Animator p1;
	public Animator p2;
	public Animator p3;
	public Animator p4;
	public Animator p5;

	public Animator p1p;
	public Animator p2p;
	public Animator p3p;
	public Animator p4p;
	public Animator p5p;

	public Animator startup;
	public Animator startdown;


	/// <summary>
	/// Set in Awake, so it is null until this component has woken.
	/// </summary>
	public static GUIManager Instance
	{
		get
		{
			return instance;
		}
	}

	/// <summary>
	/// Schedules downaa one second ahead and registers the singleton. It then swaps the cosmetic
	/// sets using the supportchest key: while it is 0 (also when missing) the 30 chest objects are
	/// hidden and the 10 muzzle and 3 goggle objects shown, and any other value reverses both.
	/// </summary>
	void Awake()
	{
		Invoke ("downaa", 1f);
		Changecam.Instance.camIndex = 0;
		instance = this;
		if (PlayerPrefs.GetInt ("supportchest", 0) == 0) {
			chesttexture [0].SetActive (false);
			chesttexture [1].SetActive (false);
			chesttexture [2].SetActive (false);
			chesttexture [3].SetActive (false);
			chesttexture [4].SetActive (false);
			chesttexture [5].SetActive (false);
			chesttexture [6].SetActive (false);
			chesttexture [7].SetActive (false);
			chesttexture [8].SetActive (false);
			chesttexture [9].SetActive (false);
			chesttexture [10].SetActive (false);
			chesttexture [11].SetActive (false);
			chesttexture [12].SetActive (false);
			chesttexture [13].SetActive (false);
			chesttexture [14].SetActive (false);
			chesttexture [15].SetActive (false);
			chesttexture [16].SetActive (false);
			chesttexture [17].SetActive (false);
			chesttexture [18].SetActive (false);
			chesttexture [19].SetActive (false);
			chesttexture [20].SetActive (false);
			chesttexture [21].SetActive (false);
			chesttexture [22].SetActive (false);
			chesttexture [23].SetActive (false);
			chesttexture [24].SetActive (false);
			chesttexture [25].SetActive (false);
			chesttexture [26].SetActive (false);
			chesttexture [27].SetActive (false);
			chesttexture [28].SetActive (false);
			chesttexture [29].SetActive (false);
			muzzle [0].SetActive (true);
			muzzle [1].SetActive (true);
			muzzle [2].SetActive (true);
			muzzle [3].SetActive (true);
			muzzle [4].SetActive (true);
			muzzle [5].SetActive (true);
			muzzle [6].SetActive (true);
			muzzle [7].SetActive (true);
			muzzle [8].SetActive (true);
			muzzle [9].SetActive (true);
			goggle [0].SetActive (true);
			goggle [1].SetActive (true);
			goggle [2].SetActive (true);

		} else {
			muzzle [0].SetActive (false);
			muzzle [1].SetActive (false);
			muzzle [2].SetActive (false);
			muzzle [3].SetActive (false);
			muzzle [4].SetActive (false);
			muzzle [5].SetActive (false);
			muzzle [6].SetActive (false);
			muzzle [7].SetActive (false);
			muzzle [8].SetActive (false);
			muzzle [9].SetActive (false);
			goggle [0].SetActive (false);
			goggle [1].SetActive (false);
			goggle [2].SetActive (false);
			chesttexture [0].SetActive (true);
			chesttexture [1].SetActive (true);
			chesttexture [2].SetActive (true);
			chesttexture [3].SetActive (true);
			chesttexture [4].SetActive (true);
			chesttexture [5].SetActive (true);
			chesttexture [6].SetActive (true);
			chesttexture [7].SetActive (true);
			chesttexture [8].SetActive (true);
			chesttexture [9].SetActive (true);
			chesttexture [10].SetActive (true);
			chesttexture [11].SetActive (true);
			chesttexture [12].SetActive (true);
			chesttexture [13].SetActive (true);
			chesttexture [14].SetActive (true);
			chesttexture [15].SetActive (true);
			chesttexture [16].SetActive (true);
			chesttexture [17].SetActive (true);
			chesttexture [18].SetActive (true);
			chesttexture [19].SetActive (true);
			chesttexture [20].SetActive (true);
			chesttexture [21].SetActive (true);
			chesttexture [22].SetActive (true);
			chesttexture [23].SetActive (true);
			chesttexture [24].SetActive (true);
			chesttexture [25].SetActive (true);
			chesttexture [26].SetActive (true);
			chesttexture [27].SetActive (true);
			chesttexture [28].SetActive (true);
			chesttexture [29].SetActive (true);

		}

	}
	/// <summary>
	/// Sets the "a" parameter on all eight of these animators together.
	/// </summary>
	public void In()
	{
		anim1.SetBool ("a",true);
		anim2.SetBool ("a",true);
		anim3.SetBool ("a",true);
		anim4.SetBool ("a",true);
		anim5.SetBool ("a",true);
		anim6.SetBool ("a",true);
		anim7.SetBool ("a",true);
		anim8.SetBool ("a",true);

	}
	/// <summary>
	/// Only logs; the tag test adds nothing but a second identical log line.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		Debug.Log ("dddd");
		if (col.gameObject.tag == "dogat") {
			Debug.Log ("dddd");
		}
	}
	public void upanim()
	{
		down.SetBool("down",true);
	}
	/// <summary>
	/// The three purchase panels replace the support panel. oksuport hides all three and brings the
	/// support panel back.
	/// </summary>
	public void chestpannel()
	{
		purchaseitchest.SetActive (true);
		suppotpannel.SetActive (false);
	
	}
	public void muzzlepannel()
	{
		purchaseitmuzzle.SetActive (true);
		suppotpannel.SetActive (false);

	}
	public void googlepannel()
	{
		purchaseitgoogle.SetActive (true);
		suppotpannel.SetActive (false);

	}
	public void oksuport()
	{
		purchaseitgoogle.SetActive (false);
		purchaseitmuzzle.SetActive (false);
		purchaseitchest.SetActive (false);
		suppotpannel.SetActive (true);

	}

	/// <summary>
	/// Sets up the menu, level or round panel from the static islevelselection and isroundselection
	/// flags, which survive scene reloads, then restores the unlock state and the chosen dog from
	/// PlayerPrefs.
	/// </summary>
	void Start()
	{
		
		// The shared animators are put into their "w" state before the panels are chosen, so they
		// start the same way on every reload.
		down.SetBool("down",true);
		anim1.SetBool ("w",true);
		anim2.SetBool ("w",true);
		anim3.SetBool ("w",true);
		anim4.SetBool ("w",true);
		anim5.SetBool ("w",true);
		anim6.SetBool ("w",true);
		anim7.SetBool ("w",true);
		anim8.SetBool ("w",true);
		suppotpannel.SetActive (false);
		if (islevelselection) {
			levelpannel.SetActive (true);
			GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
			jeepmenu.SetActive (false);
			// isroundselection is consumed here, so the round panel opens only on the first Start
			// after nextround set it.
			if (isroundselection) {
				rounds ();
				isroundselection = false;
			}
		} else {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			gameHUDObj.SetActive (false);		
			levelpannel.SetActive (false);
			jeepmenu.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("removeads", 0) == 1) {
			Inapp.inapp [0].SetActive (false);
		}
		// The second purchase button is hidden once at least 20 levels are recorded as completed
		// under LevelsCompleted.
		if (PlayerPrefs.GetInt ("LevelsCompleted", 0) >= 20) {
			Inapp.inapp [1].SetActive (false);
		}

		AdsManager.Instance.ShowSmartBannerAtBottom ();

		// Resets the per-race score and unpauses, because a reload can follow a pause or results
		// screen that left timeScale at 0.
		StaticClass.score =0;
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("level", levels);
		// A restart left onrestart1 at 1. The saved mode and car are restored, the level is
		// started straight away, and the flag is cleared so a later plain reload shows the menu
		// again.
		if (PlayerPrefs.GetInt ("onrestart1", 0) == 1) {
			Debug.Log ("Levelselected" + PlayerPrefs.GetInt ("Selectedlevels"));

			levels = PlayerPrefs.GetInt ("Selectedlevels");
			JeepButtonCounter = PlayerPrefs.GetInt ("SelectedPlayerCar");
			grageCarsArray [JeepButtonCounter].SetActive (true);
			StartLevel ();
			PlayerPrefs.SetInt ("onrestart1", 0);
		}
				
		// Each round key defaults to 1, so a stage stays locked until levelcomplwtwspeebss has
		// written the higher value for the stage before it.
		if (PlayerPrefs.GetInt ("roundlock1", 1) >= 2) {
			round2lock.SetActive (false);
		} 
		if (PlayerPrefs.GetInt ("roundlock2", 1) >= 3) {
			round3lock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("roundlock3", 1) >= 4) {
			round4lock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("roundlock4", 1) >= 5) {
			round5lock.SetActive (false);
		}
		// These thresholds match the values the unlock handlers write: 2 for tournament, 3 for
		// horse and 4 for tiger.
		if (PlayerPrefs.GetInt ("LockLevelt", 1) >= 2) {
			tornmentlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLevelh", 1) >= 3) {
			horselock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLeveltr", 1) >= 4) {
			tigerlock.SetActive (false);
		}
				// The checks use >=, so one stored LockLevel value opens every lower dog too. For
				// example, a stored 4 hides lock2, lock3 and lock4 and shows playlock entries 0 to
				// 2.
				if (PlayerPrefs.GetInt ("LockLevel", 1) >= 2) {
			lock2.SetActive (false);
			playlock [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 3) {
			playlock [1].SetActive (true);
			lock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 4) {
			playlock [2].SetActive (true);
			lock4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLevel", 1) >= 5) {
			playlock [3].SetActive (true);
			lock5.SetActive (false);
		}


		// Shows the remembered car, or the first car when none was saved yet; with the default
		// counter of 1 that is grageCarsArray[0].
		if (PlayerPrefs.HasKey ("SelectedPlayerCar")) {
			JeepButtonCounter = PlayerPrefs.GetInt ("SelectedPlayerCar");
			grageCarsArray [JeepButtonCounter - 1].SetActive (true);
		} else {
			JeepButtonCounter = 1;
			grageCarsArray [JeepButtonCounter - 1].SetActive (true);
		}
		isNotDisableFunction = false;
		// The coin labels are refreshed one second later, after ScoreManager has had time to load
		// totalscore.
		Invoke ("delayfcu", 1f);
	}

	public void levebackToselection()
	{
		levelpannel.SetActive (false);
		jeepmenu.SetActive (true);
	}

	public void supportbacktolevel()
	{
		levelpannel.SetActive (true);
		suppotpannel.SetActive (false);
		suportcam.SetActive (false);
		selectioncam.SetActive (true);
	}
	public void oknetwoking()
	{
		internetnotworking.SetActive (false);
	}
	/// <summary>
	/// Switches back from the selection camera to the main menu camera and returns to the MENU
	/// state, which makes Update show the main menu panel.
	/// </summary>
	public void selectionbacktomenue()
	{
		maincanm.SetActive (true);
		selectioncam.SetActive (false);
		jeepmenu.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU; 
	}

	/// <summary>
	/// Like the dog unlocks, each mode unlock needs at least the price. It subtracts the price,
	/// saves the new total and writes the lock key value that Start compares against. For example,
	/// 3500 coins buys the horse mode and leaves 500.
	/// </summary>
	public void tornmrntlock()
	{
		if (ScoreManager.Instance.totalscore >= 1000) {
			tornmentlock.SetActive (false);
			playlock [0].SetActive (true);
			ScoreManager.Instance.totalscore -= 1000;
		PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLevelt", 2);
		} else {
			notenoygjcoin.SetActive (true);
		}
	}
	/// <summary>
	/// The horse mode costs 3000 coins and stores LockLevelh = 3, which Start needs in order to
	/// hide horselock.
	/// </summary>
	public void horsevsdoog()
	{
		if (ScoreManager.Instance.totalscore >= 3000) {
			horselock.SetActive (false);
			ScoreManager.Instance.totalscore -= 3000;
			PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLevelh", 3);
		} else {
			notenoygjcoin.SetActive (true);
		}
	}
	/// <summary>
	/// The tiger mode costs 4000 coins and stores LockLeveltr = 4. Too few coins only opens the
	/// notenoygjcoin notice.
	/// </summary>
	public void triggervsdoog()
	{
		if (ScoreManager.Instance.totalscore >= 4000) {
			tigerlock.SetActive (false);
			ScoreManager.Instance.totalscore -= 4000;
			PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLeveltr", 4);
		} else {
			notenoygjcoin.SetActive (true);
		}
	}

	/// <summary>
	/// Dog unlocks cost 1000, 3000, 6000 and 7000 coins; each needs at least its price.
	/// </summary>
	public void jeep2lock()
	{
		// Spends 1000 coins and writes LockLevel = 2. The coin total is saved at once, so the
		// purchase survives a reload.
		if (ScoreManager.Instance.totalscore >=1000 ) 
		{
			lock2.SetActive(false);		
				playlock [0].SetActive (true);
			ScoreManager.Instance.totalscore -= 1000;
		PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLevel", 2);
		} 
		else {
			notenoughpoints.SetActive (true);
		}


	}

	/// <summary>
	/// Spends 3000 coins. Writing 3 also makes Start open dog 2 on the next load, because of its
	/// &gt;= checks.
	/// </summary>
	public void jeep3lock()
	{
		if (ScoreManager.Instance.totalscore >=3000 ) 
		{
					playlock[1].SetActive(true);
			lock3.SetActive(false);
			ScoreManager.Instance.totalscore -= 3000;
		PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLevel", 3);
		} 
			else {
				notenoughpoints.SetActive (true);
			}
	}

	/// <summary>
	/// Spends 6000 coins and writes LockLevel = 4, which Start reads as dogs 2 to 4 unlocked.
	/// </summary>
	public void jeep4lock()
	{
		if (ScoreManager.Instance.totalscore >=6000  ) 
		{
		
				playlock [2].SetActive (true);
			lock4.SetActive(false);
			ScoreManager.Instance.totalscore -= 6000;
		PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLevel", 4);
		} 
		else {
			notenoughpoints.SetActive (true);
		}
	}

	/// <summary>
	/// Spends 7000 coins. The stored 5 makes Start unlock all four locked dogs on the next load.
	/// </summary>
	public void jeep5lock()
	{
		if (ScoreManager.Instance.totalscore >=7000 ) 
		{
				playlock[3].SetActive(true);
			lock5.SetActive(false);
			ScoreManager.Instance.totalscore -= 7000;
		PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt ("LockLevel", 5);
		}
			else {
				notenoughpoints.SetActive (true);
			}
	}
	/// <summary>
	/// ok and ok1 dismiss the two coin shortfall notices: notenoughpoints from the dog unlocks,
	/// notenoygjcoin from the mode unlocks.
	/// </summary>
	public void ok()
	{
	notenoughpoints.SetActive (false);
	}
	public void ok1()
	{
		notenoygjcoin.SetActive (false);
	}

	/// <summary>
	/// Only changes the state; Update shows the how-to-play panel on its next frame.
	/// </summary>
	public void OnHowToPlay()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
	}

	public void OnSharepolice()
	{
	}

	/// <summary>
	/// Rate, bullfighr and cararace each open one fixed store page through Application.OpenURL.
	/// </summary>
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dogracegame");
	}

	public void bullfighr()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bullfight");
	}

	public void cararace()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.quadbikeriding");
	}

	/// <summary>
	/// Moves to QUIT, where Update shows the quit dialog; Yes then exits the application and No
	/// goes back to MENU.
	/// </summary>
	public void OnQuit()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
	}

	public void Yes()
	{
		Application.Quit();
	}

	public void No()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
	}

	/// <summary>
	/// Undoes OnPause: it restores time and sound, returns to GAME and turns off the camera used
	/// for the menu.
	/// </summary>
	public void OnResume()
	{
		Time.timeScale = 1;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;	
		SoundManager.Instance.soundState = 1;
		gamecam1.SetActive (false);
	}

	/// <summary>
	/// Pauses sound and moves to PAUSE. Unless ads are removed it shows an ad, then freezes time
	/// through a zero-delay Invoke, so the freeze takes effect later rather than inside this call.
	/// </summary>
	public void OnPause()
	{
		SoundManager.Instance.soundState = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
			AdsManager.Instance.ShowUnityHeyzappStartapp ();
		} 
		Invoke("Ontimeinvoke",0f);
	}
	public void Ontimeinvoke()
	{
			Time.timeScale = 0f;
	}
	/// <summary>
	/// Runs four seconds after OnMenu. It clears islevelselection so the reloaded Start opens the
	/// main menu rather than the level panel.
	/// </summary>
	public void OnMenuiop()
	{
		isloading.SetActive (false);
		islevelselection = false;
		gameHUDObj.SetActive (false);
		gameOverObj.SetActive (false);
		levelCompleteObj.SetActive (false);
		pauseObj.SetActive (false);
		Time.timeScale = 1;
		Application.LoadLevel("GamePlay");
         
	}
	/// <summary>
	/// Sets the camera index to 112, hides the race panels, shows the loading overlay and, unless
	/// ads are removed, an interstitial. It then reloads the scene four seconds later through
	/// OnMenuiop. timeScale is set to 1 first because Invoke runs on scaled time and would never
	/// fire while paused.
	/// </summary>
	public void OnMenu()
	{
		Changecam.Instance.camIndex = 112;
		mainmenuecam.SetActive (true);
		gameHUDObj.SetActive (false);
		gameOverObj.SetActive (false);
		levelCompleteObj.SetActive (false);
		pauseObj.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;	
		Time.timeScale = 1;
		isloading.SetActive (true);



		if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		Invoke ("OnMenuiop", 4f);
	}

	/// <summary>
	/// Copies totalscore into both coin labels, with " $" added only on the first.
	/// </summary>
	public void delayfcu()
	{
		ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString()+" "+"$";
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString();
	}
	/// <summary>
	/// Adds the same 300 points a finished race adds.
	/// </summary>
	public void Scoreads()
	{
		StaticClass.score = StaticClass.score + 300;

	}

	/// <summary>
	/// Start of the finish sequence. It hides the race objects and rival dogs, stops the follow
	/// camera on the MainCamera tag and slows the player mover to 15. One second later
	/// levelcomplwtwspeebss records the result.
	/// </summary>
	public void levelcomplwtwspeeb()
	{
		iscompletetest = true;

		GamePlayObjects.SetActive (false);
			Changecam.Instance.camIndex = 5;

		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<SmoothFollow> ().enabled = false;
		Doggameplay.SetActive (false);
		SWS.Playermove.Instance.speed = 15f;



		Invoke ("levelcomplwtwspeebss", 1f);
		if (SoundManager.Instance.soundState == 1) {
			SoundManager.Instance.complete ();
		}
	}

	public void levelcomplwtwspeebss()
	{

		// Sound is switched off here; cint and OnResume are the handlers in this class that turn
		// it back on.
		iscompletetest = false;
		SoundManager.Instance.soundState = 0;
		if (iscomplete) {
			levelss++;
			if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
				AdsManager.Instance.ShowUnityAdmobStartapp ();
			}
			iscomplete = false;
			Invoke ("Ontimeinvoke", 0f);
		}



		// Worked example: a race score of 450 becomes 750 with the 300 bonus, and a total of 2000
		// becomes 2750. If the stored best (scorepref) is 600, both the best label and scorepref
		// become 750.
		StaticClass.score = StaticClass.score + 300; 
		ScoreManager.Instance.totalscore += (int)StaticClass.score;
		ScoreManager.Instance.score = PlayerPrefs.GetInt ("scorepref");
		if (StaticClass.score > ScoreManager.Instance.score) {
			ScoreManager.Instance.Bestscore.text = ((int)StaticClass.score).ToString ();
			PlayerPrefs.SetInt ("scorepref", (int)StaticClass.score);
		} else {
			ScoreManager.Instance.Bestscore.text = ScoreManager.Instance.score.ToString ();
		}
		PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);

		PlayerPrefs.Save();
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;	

		// Beating stage N of 1 to 4 writes roundlockN = N + 1, the value Start needs in order to
		// hide the next stage's lock. Round 5 writes nothing.
		if (round == 1) {
			PlayerPrefs.SetInt ("roundlock1", 2);
		} else if (round == 2) {
			PlayerPrefs.SetInt ("roundlock2", 3);
		} else if (round == 3) {
			PlayerPrefs.SetInt ("roundlock3", 4);
		} else if (round == 4) {
			PlayerPrefs.SetInt ("roundlock4", 5);
		}

		// Makes the next reload open the level panel instead of the main menu.
		islevelselection = true;
	}
	/// <summary>
	/// Reloads the scene, which opens the level panel because levelcomplwtwspeebss set
	/// islevelselection. The levelsArrayo switch shows the entry for the mode after the current
	/// one, so mode n shows entry n.
	/// </summary>
	public void NextLevelplay()
	{
		Application.LoadLevel ("GamePlay");
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;			
		Time.timeScale = 1;
	if (levels == 1) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (true);
			levelsArrayo [2].SetActive (false);
			levelsArrayo [3].SetActive (false);
			levelsArrayo [4].SetActive (false);
		} else if (levels == 2) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (false);
			levelsArrayo [2].SetActive (true);
			levelsArrayo [3].SetActive (false);
			levelsArrayo [4].SetActive (false);
		} else if (levels == 3) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (false);
			levelsArrayo [2].SetActive (false);
			levelsArrayo [3].SetActive (true);
			levelsArrayo [4].SetActive (false);
		} else if (levels == 4) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (false);
			levelsArrayo [2].SetActive (false);
			levelsArrayo [3].SetActive (false);
			levelsArrayo [4].SetActive (true);
		}
	}
	/// <summary>
	/// Saves the current mode and car and sets onrestart1 before reloading; Start reads the three
	/// keys and starts the same race again. The selection highlight switch turns on only the entry
	/// for the current car.
	/// </summary>
	public void OnRestarttime()
	{
		gamecam1.SetActive (true);
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("Selectedlevels", levels);
		PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		PlayerPrefs.SetInt ("onrestart1", 1);
		Application.LoadLevel("GamePlay");
		if (JeepButtonCounter == 1) {
			selection [0].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
		} else if (JeepButtonCounter == 2) {
			selection [1].SetActive (true);
			selection [0].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
		} else if (JeepButtonCounter == 3) {
			selection [2].SetActive (true);
			selection [1].SetActive (false);
			selection [0].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
		} else if (JeepButtonCounter == 4) {
			selection [3].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [0].SetActive (false);
			selection [4].SetActive (false);
		} else if (JeepButtonCounter == 5) {
			selection [4].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [0].SetActive (false);
		} 
	}

	/// <summary>
	/// Re-enables the race camera at once but waits half a second of unpaused time before
	/// OnRestarttime reloads.
	/// </summary>
	public void OnRestart()
	{
		gamecam1.SetActive (true);

		Time.timeScale = 1;
		Invoke ("OnRestarttime",0.5f);
	}
	
	public void OnPlay()
	{
		levelpannel.SetActive (false);
		jeepmenu.SetActive(true);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		maincanm.SetActive (false);
		selectioncam.SetActive (true);
	}
	/// <summary>
	/// Called three seconds after StartLevel1, during the countdown, to turn on the race objects
	/// and both rival cars.
	/// </summary>
	public void StartLevel11()
	{
		GamePlayObjects.SetActive (true);
		opponentcars [0].SetActive (true);
		opponentcars [1].SetActive (true);
	}
	/// <summary>
	/// Mode table: modes 1 and 2 run 300 seconds, mode 3 runs 200, and modes 4 and 5 run 250. These
	/// values replace the 50 set by the selection handlers. Mode 2 offers the next-round button;
	/// modes 1, 3 and 4 offer the next-game button.
	/// </summary>
	public void StartLevel1()
	{

		gamecam1.SetActive (true);
		// Adds one frame's delta to Starttime, which Update then counts down once the state
		// becomes GAME at the end of this method.
		Starttime = Starttime + Time.deltaTime;
		SoundManager.Instance.s1[2].Play ();
		Invoke ("StartLevel11", 3f);

		if (levels == 1) {
			time = 300;
			levelsArrayo [0].SetActive (true);
			Quickrace.SetActive (true);
			nextgame.SetActive (true);
			nextrounds.SetActive (false);
		} else if (levels == 2) {
			levelsArrayo [1].SetActive (true);
			time = 300;
			tounments.SetActive (true);
			nextgame.SetActive (false);
			nextrounds.SetActive (true);
		} else if (levels == 3) {
			levelsArrayo [2].SetActive (true);
			time = 200;
			horsevsdog.SetActive (true);
			nextgame.SetActive (true);
			nextrounds.SetActive (false);
		} else if (levels == 4) {
			levelsArrayo [3].SetActive (true);
			time = 250;
			tigervsdog.SetActive (true);
			nextgame.SetActive (true);
			nextrounds.SetActive (false);
		} else if (levels == 5) {
			levelsArrayo [4].SetActive (true);
			time = 250;
		} 
		// Hides all five garage cars and saves the chosen mode and car, so a restart can rebuild
		// this race.
		mainmenuecam.SetActive (false);
		grageCarsArray[0].SetActive(false);
		grageCarsArray[1].SetActive(false);
		grageCarsArray[2].SetActive(false);
		grageCarsArray[3].SetActive(false);
		grageCarsArray[4].SetActive(false);
		PlayerPrefs.SetInt ("Selectedlevels", levels);
		PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		isloading.SetActive(false);

	}
	/// <summary>
	/// Shows the loading overlay and starts the race setup five seconds later. With the
	/// three-second wait inside StartLevel1, the rivals appear about eight seconds after this call.
	/// </summary>
	public void StartLevel()
	{

		isloading.SetActive (true);
		Invoke ("StartLevel1", 5f);

	}

	/// <summary>
	/// Shows the loading overlay and, unless ads are removed, an interstitial. Two seconds later
	/// leveltimetext replaces the car menu with the level panel.
	/// </summary>
	public void levelpannels()
	{
		isloading.SetActive (true);
		if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		Invoke ("leveltimetext", 2f);
	}
	public void leveltimetext()
	{
		levelpannel.SetActive (true);
		jeepmenu.SetActive(false);
		isloading.SetActive(false);
	}

	/// <summary>
	/// Leaves the support screen for the race camera and then begins the delayed start, with an
	/// interstitial first unless ads are removed.
	/// </summary>
	public void GoRAce()
	{
		suppotpannel.SetActive (false);
		suportcam.SetActive (false);
		gamecam1.SetActive (true);
		if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		StartLevel ();

	}
	/// <summary>
	/// The selection handlers only choose the mode and open the support screen. GoRAce starts the
	/// race, and StartLevel1 replaces this 50-second time.
	/// </summary>
	public void level1()
	{
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);

		levels = 1;
		levelsArrayo [0].SetActive (true);
		time = 50;
	}
	public void rounds()
	{
		levelpannel.SetActive (false);
		roundpannel.SetActive (true);
	}
	/// <summary>
	/// The five stage handlers share mode 2 and differ only in round, from 1 for round1 to 5 for
	/// final, which decides the lock written when the race is won.
	/// </summary>
	public void round1()
	{
		levelpannel.SetActive (false);
		roundpannel.SetActive (false);

		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);


		levels = 2;
		round = 1;
		levelsArrayo [1].SetActive (true);
		time = 50;
	}
	public void round2()
	{
		levelpannel.SetActive (false);

		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);


		levels = 2;
		round = 2;
		levelsArrayo [1].SetActive (true);
		time = 50;
	}
	public void quarterfinal()
	{
		levelpannel.SetActive (false);

		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);


		levels = 2;
		round = 3;
		levelsArrayo [1].SetActive (true);
		time = 50;
	}
	public void semifinal()
	{
		levelpannel.SetActive (false);

		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);


		levels = 2;
		round = 4;
		levelsArrayo [1].SetActive (true);
		time = 50;
	}
	public void final()
	{
		levelpannel.SetActive (false);

		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);


		levels = 2;
		round = 5;
		levelsArrayo [1].SetActive (true);
		time = 50;
	}

	/// <summary>
	/// Reloads the scene and opens the round panel there through isroundselection; the other UI
	/// changes below are made on the scene being unloaded.
	/// </summary>
	public void nextround()
	{
		Time.timeScale = 1;
		isroundselection = true;
		Application.LoadLevel ("GamePlay");
		levelpannel.SetActive (false);
		suportcam.SetActive (true);
		roundpannel.SetActive (true);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;			
		if (levels == 1) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (true);
			levelsArrayo [2].SetActive (false);
			levelsArrayo [3].SetActive (false);
			levelsArrayo [4].SetActive (false);
		} else if (levels == 2) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (false);
			levelsArrayo [2].SetActive (true);
			levelsArrayo [3].SetActive (false);
			levelsArrayo [4].SetActive (false);
		} else if (levels == 3) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (false);
			levelsArrayo [2].SetActive (false);
			levelsArrayo [3].SetActive (true);
			levelsArrayo [4].SetActive (false);
		} else if (levels == 4) {
			levelsArrayo [0].SetActive (false);
			levelsArrayo [1].SetActive (false);
			levelsArrayo [2].SetActive (false);
			levelsArrayo [3].SetActive (false);
			levelsArrayo [4].SetActive (true);
		}
	}

	public void level2()
	{
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);


		levels = 2;
		levelsArrayo [1].SetActive (true);
		time = 50;
	}
	/// <summary>
	/// Modes 3 and 4 skip the support screen and start loading at once. level4 also shows an
	/// interstitial unless ads are removed and leaves the cameras as they are.
	/// </summary>
	public void level3()
	{
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);

		levels = 3;
		levelsArrayo [2].SetActive (true);
		StartLevel();
	}
	public void level4()
	{
		if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}

		levelsArrayo [3].SetActive (true);
		levels = 4;
		StartLevel();
	}

	/// <summary>
	/// REwardedvideo asks for the same rewarded ad without setting isadmrevideo.
	/// </summary>
	public void Rewardedvideopp()
	{
		isadmrevideo = true;
		AdsManager.Instance.ShowRewardedUnityStartappAdmob ();
	}
	/// <summary>
	/// Called five seconds after contin. It resumes the race and re-arms isgameover, so a later
	/// timeout can show the game-over ad again.
	/// </summary>
	public void cint()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;	
		isgameover = true;
		isloading.SetActive(false);
		opponentcars [0].SetActive (true);
		opponentcars [1].SetActive (true);
		SoundManager.Instance.soundState = 1;
	}

	/// <summary>
	/// Hides the rivals behind the loading overlay and unfreezes time so the five-second Invoke of
	/// cint can run.
	/// </summary>
	public void contin()
	{
		opponentcars [0].SetActive (false);
		opponentcars [1].SetActive (false);
		isloading.SetActive(true);
		Time.timeScale = 1;
		Invoke ("cint",5f);
	}
	/// <summary>
	/// Guard for Gameover. Update calls Gameover every frame once time reaches zero, but the ad and
	/// the freeze happen only while this is true, and only cint sets it back.
	/// </summary>
	public bool isgameover =true;
	public void Gameover()
	{
		SoundManager.Instance.soundState = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;	
		if (isgameover) {
			if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
				AdsManager.Instance.ShowHeyzappAmobStartapp ();
			}
			isgameover = false;
			Invoke ("Ontimeinvoke", 0f);
		}

	}


	/// <summary>
	/// Upaa and downaa set "f" and clear "d" on the startup and startdown animators respectively.
	/// </summary>
	void Upaa()
	{
		startup.SetBool ("f",true);
		startup.SetBool ("d",false);
	}
	void downaa()
	{
		startdown.SetBool ("f",true);
		startdown.SetBool ("d",false);
	}

	/// <summary>
	/// Runs every frame and covers the countdown, the race timer, the garage car display and the
	/// state-to-panel switch. The countdown branches are ranges, not events, so they repeat on
	/// every frame their condition holds.
	/// </summary>
	void Update()
	{
		Lap1.text = Lap.ToString("0");
		if (Starttime > 0f) {
			// The "00" format rounds to whole seconds; for example, 2.4 shows as "02".
			starttime.text = Starttime.ToString ("00");
		}
		// While the count is between 0 and 3, the rabbit camera replaces the race camera and the
		// rabbit is shown.
		if (Starttime < 3f) {
			gamecam1.SetActive (false);
			rabitcam.SetActive (true);
			SoundManager.Instance.startsound ();
			RABIT.SetActive (true);
			Invoke ("Upaa",0f); 
		}
		// At 1 second or less the player mover is enabled, the runner animators get "r", and the
		// rival for the mode is released: the dog objects for modes 1 and 2, the horse spline
		// mover for 3, the tiger spline mover for 4.
		if (Starttime <= 1f) {
			gamecam2.SetActive (true);
			rabitcam.SetActive (false);
			starttime.text = "GO";
			GameObject.FindGameObjectWithTag ("Player").GetComponent<SWS.Playermove> ().enabled = true;
			p1p.SetBool ("r", true);
			p2p.SetBool ("r", true);
			p3p.SetBool ("r", true);
			p4p.SetBool ("r", true);
			p5p.SetBool ("r", true);



			animp1.SetBool ("r", true);
			animp2.SetBool ("r", true);
			animp3.SetBool ("r", true);
			animp4.SetBool ("r", true);
			animp5.SetBool ("r", true);
			animp6.SetBool ("r", true);
			animp7.SetBool ("r", true);
			animp8.SetBool ("r", true);
			if (levels == 1 || levels == 2) {
				Doggameplay.SetActive (true);
			} else if (levels == 3) {
				horsevsd.SetActive (true);
				GameObject.FindGameObjectWithTag ("Horse").GetComponent<SWS.splineMove> ().enabled = true;

			} else if (levels == 4) {
				tigersvsd.SetActive (true);
				GameObject.FindGameObjectWithTag ("Tiger").GetComponent<SWS.splineMove> ().enabled = true;

			}
		}
		// Once the countdown passes zero it is set to 10 so none of the countdown branches above
		// match again; the count stops there for the rest of the race.
		if (Starttime < 0f) {
			animp1.SetBool ("r", true);
			animp2.SetBool ("r", true);
			animp3.SetBool ("r", true);
			animp4.SetBool ("r", true);
			animp5.SetBool ("r", true);
			animp6.SetBool ("r", true);
			animp7.SetBool ("r", true);
			animp8.SetBool ("r", true);

			Starttime = 10f;
			starttime.text = string.Empty;
			gamegotext.SetActive (false);

		}
		// Only the GAME state advances the countdown, so pausing holds it.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			if (Starttime < 10f) {
				Starttime -= Time.deltaTime;
			}
			if (SoundManager.Instance.soundState == 1) {
				SoundManager.Instance.s1 [1].volume = 0.013f;
				SoundManager.Instance.s1 [1].priority = 22;
			}
		}

		ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString()+" "+"$";
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString()+" "+"$";
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			pannell.SetActive (false);

			// The level timer also runs only in GAME; GetTimeString receives the whole seconds
			// left.
			time -= Time.deltaTime;
			timer.text = ScoreManager.Instance.GetTimeString ((int)time);
			if (time <=0f) {
				Gameover ();
			}
		} else {
			pannell.SetActive (true);
		}


		// The arrows hide at the ends of the 1 to 5 range: next at 5, previous at 1.
		if (JeepButtonCounter < 5) {
			nextButton.SetActive (true);
		} else {
			nextButton.SetActive (false);
		}
		if (JeepButtonCounter > 1) {
			previousButton.SetActive (true);
		} else {
			previousButton.SetActive (false);
		}
		// Next and Previous show the newly chosen car, and this step hides the one left behind.
		// For example, Next from 1 shows index 1 and makes the counter 2, and then index 0 is
		// hidden here; Previous from 3 shows index 1 and makes the counter 2, and then index 2 is
		// hidden. The choice is also saved every frame.
		if (isNext) {
			grageCarsArray [JeepButtonCounter - 2].SetActive (false);
			PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		} else {
			grageCarsArray [JeepButtonCounter].SetActive (false);
			PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		}
		// Highlights the current car in both selection lists and sets the rabbit speed for it: 11
		// for cars 1 and 3, 14 for 2, 20 for 4 and 22 for 5. Every speed except car 2's is applied
		// only during GAME.
		if (JeepButtonCounter == 1) {
			playselection [0].SetActive (true);
			playselection [1].SetActive (false);
			playselection [2].SetActive (false);
			playselection [3].SetActive (false);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			selection [0].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
			p1.SetBool ("t",true);
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 11.0f;
			}
		} else if (JeepButtonCounter == 2) {
			selection [1].SetActive (true);
			selection [0].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
			playselection [0].SetActive (false);
			playselection [1].SetActive (true);
			playselection [2].SetActive (false);
			playselection [3].SetActive (false);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			SWS.Rabimove.Instance.speed = 14.0f;
			p2.SetBool ("i",true);
		} else if (JeepButtonCounter == 3) {
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 11.0f;

			}
			selection [2].SetActive (true);
			selection [1].SetActive (false);
			selection [0].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
			playselection [0].SetActive (false);
			playselection [1].SetActive (false);
			playselection [2].SetActive (true);
			playselection [3].SetActive (false);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			p3.SetBool ("i",true);
		} else if (JeepButtonCounter == 4) {
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 20.0f;

			}
			selection [3].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [0].SetActive (false);
			selection [4].SetActive (false);
			playselection [0].SetActive (false);
			playselection [1].SetActive (false);
			playselection [2].SetActive (false);
			playselection [3].SetActive (true);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			p4.SetBool ("i",true);
		} else if (JeepButtonCounter == 5) {
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 22.0f;

			}
			selection [4].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [0].SetActive (false);
			playselection [0].SetActive (false);
			playselection [1].SetActive (false);
			playselection [2].SetActive (false);
			playselection [3].SetActive (false);
			playselection [4].SetActive (true);
			playselection [5].SetActive (false);
			p5.SetBool ("i",true);
		}

		// Escape goes from menu to quit dialog and from race to pause; in the quit dialog it only
		// hides the support panel and keeps the state.
		if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU) {
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT) {
			suppotpannel.SetActive (false);
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause ();
		}
		// Each branch fires only when its panel is not yet active, so the switch runs once per
		// state change. It leaves exactly one of the eight panels shown and picks the banner for
		// that state; entering GAME also hides the banner and restores time.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf) {
			Time.timeScale = 1;
			AdsManager.Instance.HideBanner ();
			gameHUDObj.SetActive (true);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf) {
			gamecam1.SetActive (false);

			AdsManager.Instance.ShowSmartBannerAtBottom ();
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (true);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);


		} else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && !levelsObj.activeSelf) {
			AdsManager.Instance.ShowSmartBannerAtBottom ();
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (true);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);


		} else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && !pauseObj.activeSelf) {
			AdsManager.Instance.ShowSmartBannerAtBottom ();
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (true);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);


		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && !gameOverObj.activeSelf) {
			AdsManager.Instance.ShowSmartBannerAtBottom ();
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (true);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && !levelCompleteObj.activeSelf) {
			AdsManager.Instance.ShowBannerAtBottom ();
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (true);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);



		} else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf) {

			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (true);
			quitObj.SetActive (false);


		} else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf) {


			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (true);
			if (PlayerPrefs.GetInt ("removeads", 0) == 0) {
				AdsManager.Instance.ShowStartappSplash ();
			}


		}
	}

	public void REwardedvideo()
	{
		Debug.Log ("kjk");

		AdsManager.Instance.ShowRewardedUnityStartappAdmob ();
	}

	/// <summary>
	/// Shows the next car (array index equal to the old counter), marks the step as forward and
	/// increments. Update hides the previous car on the next frame. Does nothing at 5.
	/// </summary>
	public void Next()	//Next Player Cars
	{
		if (JeepButtonCounter < 5) {
			switch (JeepButtonCounter) {

			case 1:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
				JeepButtonCounter++;
				break;
			case 2:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
				isNotDisableFunction = false;
				JeepButtonCounter++;

				break;

			case 3:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
				isNotDisableFunction = false;
				JeepButtonCounter++;

				break;
			case 4:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
				isNotDisableFunction = false;
				JeepButtonCounter++;

				break;

			}
		}
	}
	/// <summary>
	/// Shows the car before the current one (index counter - 2) and decrements, marking the step as
	/// backward so Update hides the car that was current. Does nothing at 1.
	/// </summary>
	public void Previous()	//Previous Player Cars
	{
		if (JeepButtonCounter > 1) {
			switch (JeepButtonCounter) {
			case 2:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);
				isNext = false;
				isNotDisableFunction = false;
				JeepButtonCounter--;
				break;

			case 3:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);
				isNext = false;
				isNotDisableFunction = false;
				JeepButtonCounter--;
				break;
			case 4:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);
				isNext = false;
				isNotDisableFunction = false;
				JeepButtonCounter--;
				break;
			case 5:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);
				isNext = false;
				isNotDisableFunction = false;
				JeepButtonCounter--;
				break;
			}
		}
	}




}
