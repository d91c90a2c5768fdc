/*
 * xUnit tests that run the game without the engine through Host and check GUIManager's screens,
 * coins, unlocks and PlayerPrefs after calls and frames. The constructor resets the state that
 * outlives a scene load and routes Console into output, where Count finds the stubs' printed ads
 * and URLs. Load builds the scene and runs its first frame; Host.Wait turns seconds into
 * 0.02-second frames, so 1 s is 50 frames. Parallel runs are turned off because PlayerPrefs,
 * GameObject.all, the Instance fields and Console are shared statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds the GamePlay scene with the host, as on a new device, and drives the real GUIManager
// by its public methods and the host's frames.
public class GameTests
{
	/// <summary>
	/// Collects everything printed during one test, so Count can look for ad and OpenURL lines.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	/// <summary>
	/// Read anew at each use, since every scene load makes a new GUIManager and an older reference
	/// goes stale.
	/// </summary>
	static GUIManager gui => GUIManager.Instance;
	static GameManager.MainStates State => GameManager.Instance.mainstate;

	public GameTests()
	{
		// PlayerPrefs and these static flags survive scene loads, so one test's saves and flags
		// would otherwise leak into the next.
		PlayerPrefs.DeleteAll ();
		GUIManager.islevelselection = false;
		GUIManager.isadmrevideo = false;
		Console.SetOut (output);
	}

	static void Load()
	{
		Host.LoadScene ();
		// One frame after the load lets each script's first Update run before any check.
		Host.Frame ();
	}

	static GameObject Field(string name)
	{
		// Fetches a public GameObject field by the name a test passes as a string; for an unknown
		// or non-public name GetField returns null and the call throws.
		return (GameObject)typeof(GUIManager).GetField (name).GetValue (gui);
	}

	// Picks a level or round on the scene as it is and waits until the race is past GO.
	static void Race(string pick)
	{
		Host.Command ("call " + pick);
		Host.Command ("call GoRAce");
		// 9 s is 450 frames; GO is reached by about 7.9 s (5.1 + 1.4 + 1.4 in
		// RaceCountsDownToGoOnce), so this leaves a margin.
		Host.Wait (9f);
	}

	int Count(string text)
	{
		// Escape makes characters such as '.' or '(' match literally; matches do not overlap.
		return Regex.Matches (output.ToString (), Regex.Escape (text)).Count;
	}

	[Fact]
	public void SceneStartOpensMenuWithSavedUnlocksAndDog()
	{
		// With empty PlayerPrefs the menu shows every lock, dog 1 in the garage, and the muzzle
		// and goggle items but not the last chest.
		Load ();
		Assert.Equal (GameManager.MainStates.MENU, State);
		Assert.True (gui.mainMenuObj.activeSelf);
		Assert.True (gui.muzzle [9].activeSelf && gui.goggle [2].activeSelf && !gui.chesttexture [29].activeSelf);
		Assert.True (gui.lock2.activeSelf && gui.round2lock.activeSelf && gui.tigerlock.activeSelf);
		Assert.True (gui.grageCarsArray [0].activeSelf);

		// Saved unlocks and dog 3; a second load must pick them up in Awake or Start.
		foreach (var (key, value) in new [] { ("supportchest", 1), ("roundlock1", 2), ("roundlock4", 5), ("LockLevelt", 2),
			("LockLevelh", 3), ("LockLeveltr", 4), ("LockLevel", 5), ("SelectedPlayerCar", 3) }) {
			PlayerPrefs.SetInt (key, value);
		}
		Load ();
		Assert.True (!gui.muzzle [9].activeSelf && !gui.goggle [2].activeSelf && gui.chesttexture [29].activeSelf);
		Assert.False (gui.round2lock.activeSelf || gui.round5lock.activeSelf || gui.tornmentlock.activeSelf || gui.horselock.activeSelf || gui.tigerlock.activeSelf);
		Assert.False (gui.lock2.activeSelf || gui.lock5.activeSelf);
		Assert.True (gui.playlock [3].activeSelf);
		// Dog n is grageCarsArray [n - 1], so SelectedPlayerCar 3 shows entry [2].
		Assert.Equal (3, gui.JeepButtonCounter);
		Assert.True (gui.grageCarsArray [2].activeSelf);
		Assert.False (gui.grageCarsArray [0].activeSelf);
	}

	[Fact]
	public void GarageWalksTheFiveDogs()
	{
		Load ();
		Assert.False (gui.previousButton.activeSelf);
		// Each Next moves one dog up and saves it; the frame after it lets Update run before the
		// checks.
		for (int dog = 2; dog <= 5; dog++) {
			gui.Next ();
			Host.Frame ();
			Assert.True (gui.grageCarsArray [dog - 1].activeSelf);
			Assert.False (gui.grageCarsArray [dog - 2].activeSelf);
			Assert.Equal (dog, PlayerPrefs.GetInt ("SelectedPlayerCar"));
		}
		// At dog 5 Next is hidden; walking back down ends at dog 1 with Previous hidden again.
		Assert.False (gui.nextButton.activeSelf);
		Assert.True (gui.selection [4].activeSelf);
		for (int dog = 4; dog >= 1; dog--) {
			gui.Previous ();
			Host.Frame ();
			Assert.True (gui.grageCarsArray [dog - 1].activeSelf);
			Assert.False (gui.grageCarsArray [dog].activeSelf);
			Assert.Equal (dog, PlayerPrefs.GetInt ("SelectedPlayerCar"));
		}
		Assert.False (gui.previousButton.activeSelf);
		Assert.True (gui.nextButton.activeSelf);
	}

	// Buying a dog or a mode: one coin short shows the popup, which its ok closes; exactly the price unlocks.
	[Theory]
	[InlineData ("jeep2lock", 1000, "LockLevel", 2, "lock2", "notenoughpoints", "ok")]
	[InlineData ("jeep3lock", 3000, "LockLevel", 3, "lock3", "notenoughpoints", "ok")]
	[InlineData ("jeep4lock", 6000, "LockLevel", 4, "lock4", "notenoughpoints", "ok")]
	[InlineData ("jeep5lock", 7000, "LockLevel", 5, "lock5", "notenoughpoints", "ok")]
	[InlineData ("tornmrntlock", 1000, "LockLevelt", 2, "tornmentlock", "notenoygjcoin", "ok1")]
	[InlineData ("horsevsdoog", 3000, "LockLevelh", 3, "horselock", "notenoygjcoin", "ok1")]
	[InlineData ("triggervsdoog", 4000, "LockLeveltr", 4, "tigerlock", "notenoygjcoin", "ok1")]
	public void BuyingNeedsThePrice(string buy, int price, string key, int unlocked, string lockName, string popup, string ok)
	{
		// One coin short, for example 999 for jeep2lock: the popup opens, the lock stays, and
		// neither coins nor unlock are saved.
		PlayerPrefs.SetInt ("totalscore", price - 1);
		Load ();
		Host.Command ("call " + buy);
		Assert.True (Field (popup).activeSelf);
		Assert.True (Field (lockName).activeSelf);
		Assert.Equal (price - 1, ScoreManager.Instance.totalscore);
		Assert.False (PlayerPrefs.HasKey (key));
		Host.Command ("call " + ok);
		Assert.False (Field (popup).activeSelf);

		// Set on the field, not in PlayerPrefs, because the coins were read at load; paying
		// exactly the price leaves 0.
		ScoreManager.Instance.totalscore = price;
		Host.Command ("call " + buy);
		Assert.False (Field (lockName).activeSelf);
		Assert.False (Field (popup).activeSelf);
		Assert.Equal (0, ScoreManager.Instance.totalscore);
		// The default -1 tells a saved 0 apart from a missing key.
		Assert.Equal (0, PlayerPrefs.GetInt ("totalscore", -1));
		Assert.Equal (unlocked, PlayerPrefs.GetInt (key));
	}

	[Fact]
	public void MenusOpenAndGoBack()
	{
		Load ();
		gui.OnPlay ();
		Host.Frame ();
		Assert.True (gui.levelsObj.activeSelf && gui.selectioncam.activeSelf && !gui.maincanm.activeSelf);
		gui.levelpannels ();
		// The loading screen shows first; the level panel is expected after 2.1 s, 105 frames.
		Assert.True (gui.isloading.activeSelf);
		Host.Wait (2.1f);
		Assert.True (gui.levelpannel.activeSelf && !gui.jeepmenu.activeSelf && !gui.isloading.activeSelf);
		gui.rounds ();
		Assert.True (gui.roundpannel.activeSelf && !gui.levelpannel.activeSelf);
		gui.semifinal ();
		Assert.True (gui.suppotpannel.activeSelf && !gui.roundpannel.activeSelf);
		// The semifinal entry is expected to set level 2 and round 4.
		Assert.Equal ((2, 4), (gui.levels, gui.round));
		foreach (var (page, name) in new [] { ("chestpannel", "purchaseitchest"), ("muzzlepannel", "purchaseitmuzzle"), ("googlepannel", "purchaseitgoogle") }) {
			Host.Command ("call " + page);
			Assert.True (Field (name).activeSelf && !gui.suppotpannel.activeSelf);
			gui.oksuport ();
			Assert.True (!Field (name).activeSelf && gui.suppotpannel.activeSelf);
		}
		gui.supportbacktolevel ();
		Assert.True (gui.levelpannel.activeSelf && !gui.suppotpannel.activeSelf);
		gui.levebackToselection ();
		Assert.True (gui.jeepmenu.activeSelf && !gui.levelpannel.activeSelf);
		gui.selectionbacktomenue ();
		Host.Frame ();
		Assert.True (gui.mainMenuObj.activeSelf && gui.maincanm.activeSelf);

		gui.OnHowToPlay ();
		Host.Frame ();
		Assert.True (gui.howToPlayObj.activeSelf && !gui.mainMenuObj.activeSelf);
		gui.No ();
		Host.Frame ();
		gui.OnQuit ();
		Host.Frame ();
		Assert.True (gui.quitObj.activeSelf && !gui.mainMenuObj.activeSelf);
		gui.No ();
		Host.Frame ();
		Assert.True (gui.mainMenuObj.activeSelf && !gui.quitObj.activeSelf);
		// The command sets Escape for one frame only: Frame clears Input.down after Update, so the
		// next frame sees no key.
		Host.Command ("key escape");
		Host.Frame ();
		Assert.True (gui.quitObj.activeSelf);
		// Counts over the whole test's output, so both splash ads from this walk through the menus
		// are included.
		Assert.Equal (2, Count ("ad: Startapp splash"));
	}

	[Fact]
	public void RaceCountsDownToGoOnce()
	{
		Load ();
		gui.level1 ();
		gui.GoRAce ();
		Host.Wait (5.1f);
		Assert.Equal (GameManager.MainStates.GAME, State);
		Assert.True (gui.gameHUDObj.activeSelf && !gui.isloading.activeSelf);
		// The timer shows GetTimeString of the remaining seconds, for example 299 gives 04:59.
		Assert.Equal ("04:59", gui.timer.text);
		Host.Wait (1.4f);
		Assert.True (gui.rabitcam.activeSelf);
		Assert.False (SWS.Playermove.Instance.enabled);
		Host.Wait (1.4f);
		Assert.True (SWS.Playermove.Instance.enabled && gui.Doggameplay.activeSelf);
		Assert.Equal ("GO", gui.starttime.text);
		Assert.Equal ("04:57", gui.timer.text);
		// 2000 frames are 40 s of game time; rabitcam must not come back after GO.
		for (int frame = 0; frame < 2000; frame++) {
			Host.Frame ();
			Assert.False (gui.rabitcam.activeSelf);
		}
		Assert.Equal (10f, gui.Starttime);
		Assert.True (gui.opponentcars [1].activeSelf);

		Load ();
		gui.level3 ();
		Host.Wait (9f);
		// level3 is picked without GoRAce; the int cast passes any time from 196 up to just under
		// 197.
		Assert.True (gui.horsevsd.GetComponent<SWS.splineMove> ().enabled);
		Assert.Equal (196, (int)gui.time);
	}

	[Fact]
	public void PauseAndResume()
	{
		Load ();
		Race ("level1");
		gui.OnPause ();
		Host.Frame ();
		Assert.True (gui.pauseObj.activeSelf && !gui.gameHUDObj.activeSelf);
		float time = gui.time;
		// Frames keep running while paused, so an unchanged time shows the clock stopped.
		Host.Wait (1f);
		Assert.Equal (time, gui.time);
		gui.OnResume ();
		Host.Wait (1f);
		Assert.True (gui.gameHUDObj.activeSelf);
		// Over 50 frames the clock must drop by more than 0.9, leaving room for float rounding.
		Assert.True (gui.time < time - 0.9f);
		Host.Command ("key escape");
		Host.Frame ();
		Assert.Equal (GameManager.MainStates.PAUSE, State);
		Assert.True (gui.pauseObj.activeSelf);
		Assert.Equal (0f, Time.timeScale);
	}

	// Finishing a round pays the race score plus 300, keeps the best score and unlocks the next round;
	// the next level opens the level panel of a new scene, the next round its round panel.
	[Theory]
	[InlineData ("NextLevelplay", "levelpannel")]
	[InlineData ("nextround", "roundpannel")]
	public void FinishingPaysKeepsTheBestAndOpensTheLevelOrRoundPanel(string next, string panel)
	{
		Load ();
		Race ("round1");
		// Race score 600 plus the 300 bonus gives 900 coins from an empty start.
		StaticClass.score = 600;
		gui.levelcomplwtwspeeb ();
		Assert.False (gui.gamecam2.GetComponent<UnityStandardAssets.Utility.SmoothFollow> ().enabled);
		Host.Wait (1.1f);
		Assert.Equal (GameManager.MainStates.LEVELCOMPLETE, State);
		Assert.True (gui.levelCompleteObj.activeSelf);
		Assert.Equal (900, ScoreManager.Instance.totalscore);
		Assert.Equal (900, PlayerPrefs.GetInt ("totalscore"));
		Assert.Equal (900, PlayerPrefs.GetInt ("scorepref"));
		// roundlock1 at 2 opens round 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("roundlock1"));

		GUIManager old = gui;
		// The call asks for a scene load, which Host runs at the end of the next frame.
		Host.Command ("call " + next);
		Host.Frame ();
		Assert.NotSame (old, gui);
		Assert.Equal (GameManager.MainStates.LEVELS, State);
		Assert.True (Field (panel).activeSelf && !gui.round2lock.activeSelf);

		Race ("level1");
		// 300 + 300 adds 600 coins, making 1500; the best stays 900 because 600 is lower.
		StaticClass.score = 300;
		gui.levelcomplwtwspeeb ();
		Host.Wait (1.1f);
		Assert.Equal (1500, ScoreManager.Instance.totalscore);
		Assert.Equal (900, PlayerPrefs.GetInt ("scorepref"));
		Assert.Equal ("900", ScoreManager.Instance.Bestscore.text);
	}

	[Fact]
	public void TimeRunningOutIsGameOverWithOneAd()
	{
		Load ();
		Race ("level1");
		// 300 s is 15000 frames; although frames go on after game over, the ad must print only
		// once.
		Host.Wait (300f);
		Assert.Equal (GameManager.MainStates.GAMEOVER, State);
		Assert.True (gui.gameOverObj.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (1, Count ("ad: Heyzapp/Admob/Startapp"));
	}

	[Fact]
	public void RewardedVideoContinuesOrPays()
	{
		Load ();
		Race ("level1");
		// isadmrevideo is false here, so the stub's reward goes to Scoreads.
		gui.REwardedvideo ();
		Assert.Equal (300f, StaticClass.score);

		gui.Gameover ();
		Host.Frame ();
		Assert.True (gui.gameOverObj.activeSelf);
		gui.Rewardedvideopp ();
		// The stub clears the flag when it takes the continue path.
		Assert.False (GUIManager.isadmrevideo);
		// The continue takes effect between 4.9 and 5.1 s.
		Host.Wait (4.9f);
		Assert.Equal (GameManager.MainStates.GAMEOVER, State);
		Host.Wait (0.2f);
		Assert.Equal (GameManager.MainStates.GAME, State);
		Assert.True (gui.opponentcars [0].activeSelf);
		float time = gui.time;
		Host.Wait (1f);
		Assert.True (gui.gameHUDObj.activeSelf);
		Assert.True (gui.time < time - 0.9f);
		Assert.Equal (300f, StaticClass.score);
	}

	[Fact]
	public void RestartBringsBackTheSameLevelAndDog()
	{
		Load ();
		// Dog 2 is chosen before the race, and the restart must keep it.
		gui.Next ();
		Host.Frame ();
		Race ("level3");
		GUIManager old = gui;
		gui.OnRestart ();
		// 0.6 s covers the restart's scene load; the new scene keeps level 3 and dog 2.
		Host.Wait (0.6f);
		Assert.NotSame (old, gui);
		Assert.Equal ((3, 2), (gui.levels, gui.JeepButtonCounter));
		Assert.Equal (0, PlayerPrefs.GetInt ("onrestart1"));
		Host.Wait (5.1f);
		Assert.Equal (GameManager.MainStates.GAME, State);
		// The remaining time is just under 200; level 3 shows as levelsArrayo [2].
		Assert.Equal (200, (int)gui.time + 1);
		Assert.True (gui.levelsArrayo [2].activeSelf);
	}

	[Fact]
	public void MenuReloadsOnTheMainMenu()
	{
		Load ();
		Race ("level1");
		GUIManager old = gui;
		gui.OnMenu ();
		Assert.True (gui.isloading.activeSelf);
		// The new scene comes within 4.1 s, 205 frames, after the loading screen.
		Host.Wait (4.1f);
		Assert.NotSame (old, gui);
		Assert.Equal (GameManager.MainStates.MENU, State);
		Assert.True (gui.mainMenuObj.activeSelf);
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Load ();
		gui.Rate ();
		gui.bullfighr ();
		gui.cararace ();
		// Distinct makes each of the three calls open a different https address.
		Assert.Equal (3, output.ToString ().Split ('\n').Where (l => l.StartsWith ("OpenURL https://")).Distinct ().Count ());
	}

	[Fact]
	public void TimerShowsMinutesAndSeconds()
	{
		Load ();
		Assert.Equal ("05:00", ScoreManager.Instance.GetTimeString (300));
		Assert.Equal ("00:59", ScoreManager.Instance.GetTimeString (59));
		// 250 / 60 gives 4 minutes and 250 % 60 gives 10 seconds.
		Assert.Equal ("04:10", ScoreManager.Instance.GetTimeString (250));
	}
}
