// The host: plays the Unity engine's part for the GamePlay scene. It builds the scene's objects in code,
// calls each script's Awake, Start and Update, runs Invokes and scene loads, and takes a player's
// commands from standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public const float FrameTime = 0.02f;

	// How many entries GUIManager indexes in each of its arrays; the others stay empty.
	static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int> {
		{ "chesttexture", 30 }, { "muzzle", 10 }, { "goggle", 3 }, { "grageCarsArray", 6 }, { "selection", 5 },
		{ "playselection", 6 }, { "playlock", 4 }, { "levelsArrayo", 5 }, { "opponentcars", 2 } };

	// Objects that start active: the locks, the menu cameras, Player and the store's item buttons.
	static readonly string[] activeAtStart = { "lock2", "lock3", "lock4", "lock5", "round2lock", "round3lock", "round4lock",
		"round5lock", "tornmentlock", "horselock", "tigerlock", "maincanm", "mainmenuecam", "Player", "inapp[0]", "inapp[1]" };

	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
	// GUIManager's objects, as show lists them.
	static readonly List<GameObject> screen = new List<GameObject> ();

	public static void Main()
	{
		LoadScene ();
		Frame ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Command (line.Trim ());
		}
	}

	static T Add<T>(GameObject obj) where T : Component, new()
	{
		T component = obj.AddComponent<T> ();
		if (component is MonoBehaviour script) {
			scripts.Add (script);
		}
		return component;
	}

	static T Make<T>(string name) where T : Component, new()
	{
		return Add<T> (new GameObject (name));
	}

	static GameObject Object(string name)
	{
		GameObject obj = new GameObject (name);
		obj.SetActive (activeAtStart.Contains (name));
		screen.Add (obj);
		return obj;
	}

	/// <summary>
	/// Builds the GamePlay scene anew, as Unity loads it: the managers, the tagged objects and GUIManager
	/// with every field filled, then Awake on every script and Start on every script.
	/// </summary>
	public static void LoadScene()
	{
		Application.levelToLoad = null;
		MonoBehaviour.CancelAllInvokes ();
		GameObject.all.Clear ();
		scripts.Clear ();
		screen.Clear ();

		Make<GameManager> ("GameManager");
		ScoreManager scoreManager = Make<ScoreManager> ("ScoreManager");
		scoreManager.totalslevel = Make<Text> ("totalslevel");
		scoreManager.Bestscore1 = Make<Text> ("Bestscore1");
		scoreManager.Bestscore = Make<Text> ("Bestscore");
		SoundManager soundManager = Make<SoundManager> ("SoundManager");
		soundManager.s1 = Enumerable.Range (0, 4).Select (i => Make<AudioSource> ("s1[" + i + "]")).ToArray ();
		Make<Changecam> ("Changecam");
		Make<AdsManager> ("AdsManager");
		Make<SWS.Rabimove> ("Rabbit");

		GUIManager gui = Make<GUIManager> ("GUIManager");
		foreach (FieldInfo field in typeof(GUIManager).GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
			if (field.FieldType == typeof(GameObject)) {
				field.SetValue (gui, Object (field.Name));
			} else if (field.FieldType == typeof(GameObject[])) {
				arrayLengths.TryGetValue (field.Name, out int length);
				field.SetValue (gui, Enumerable.Range (0, length).Select (i => Object (field.Name + "[" + i + "]")).ToArray ());
			} else if (field.FieldType == typeof(Text)) {
				field.SetValue (gui, Make<Text> (field.Name));
			} else if (field.FieldType == typeof(Animator)) {
				field.SetValue (gui, Make<Animator> (field.Name));
			} else if (field.FieldType == typeof(InappPurchases)) {
				InappPurchases inapp = Make<InappPurchases> ("Inapp");
				inapp.inapp = new [] { Object ("inapp[0]"), Object ("inapp[1]") };
				field.SetValue (gui, inapp);
			}
		}
		gui.Player.tag = "Player";
		Add<SWS.Playermove> (gui.Player).enabled = false;
		gui.gamecam2.tag = "MainCamera";
		Add<UnityStandardAssets.Utility.SmoothFollow> (gui.gamecam2);
		gui.horsevsd.tag = "Horse";
		Add<SWS.splineMove> (gui.horsevsd).enabled = false;
		gui.tigersvsd.tag = "Tiger";
		Add<SWS.splineMove> (gui.tigersvsd).enabled = false;

		foreach (MonoBehaviour script in scripts) {
			script.SendMessage ("Awake");
		}
		foreach (MonoBehaviour script in scripts) {
			script.SendMessage ("Start");
		}
	}

	/// <summary>
	/// One frame: Update on every enabled script, then the Invokes that are due, then a scene load that was asked for.
	/// </summary>
	public static void Frame()
	{
		Time.deltaTime = FrameTime * Time.timeScale;
		Time.time += Time.deltaTime;
		foreach (MonoBehaviour script in scripts) {
			if (script.enabled && script.gameObject.activeSelf) {
				script.SendMessage ("Update");
			}
		}
		MonoBehaviour.RunDueInvokes ();
		Input.down = KeyCode.None;
		if (Application.levelToLoad == "GamePlay") {
			LoadScene ();
		}
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round (seconds / FrameTime); i > 0; i--) {
			Frame ();
		}
	}

	public static void Command(string line)
	{
		string[] words = line.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words [1] : "";
		MethodInfo method;
		if (words.Length == 0) {
			return;
		} else if (words [0] == "call" && (method = typeof(GUIManager).GetMethod (argument, Type.EmptyTypes)) != null) {
			method.Invoke (GUIManager.Instance, null);
		} else if (words [0] == "call") {
			Console.WriteLine ("GUIManager has no public method " + argument);
		} else if (words [0] == "wait" && float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			Wait (seconds);
		} else if (line == "key escape") {
			Input.down = KeyCode.Escape;
			Frame ();
		} else if (words [0] == "trigger" && argument != "") {
			GUIManager.Instance.SendMessage ("OnTriggerEnter", new GameObject ("collider") { tag = argument }.AddComponent<Collider> ());
		} else if (line == "show") {
			Show ();
		} else {
			Console.WriteLine ("unknown command: " + line);
		}
	}

	/// <summary>
	/// Prints what the screen holds.
	/// </summary>
	public static void Show()
	{
		GUIManager gui = GUIManager.Instance;
		Console.WriteLine ("state: " + GameManager.Instance.mainstate);
		Console.WriteLine ("active: " + string.Join (" ", screen.Where (o => o.activeSelf).Select (o => o.name)));
		foreach (GameObject obj in GameObject.all) {
			Text text = obj.GetComponent<Text> ();
			Animator animator = obj.GetComponent<Animator> ();
			if (text != null) {
				Console.WriteLine ("text " + obj.name + ": " + text.text);
			} else if (animator != null && animator.values.Count > 0) {
				Console.WriteLine ("animator " + obj.name + ": " + string.Join (" ", animator.values.Select (v => v.Key + "=" + v.Value)));
			}
		}
		Console.WriteLine ("coins " + ScoreManager.Instance.totalscore + ", race score " + AssemblyCSharp.StaticClass.score
			+ ", levels " + gui.levels + ", round " + gui.round + ", JeepButtonCounter " + gui.JeepButtonCounter
			+ ", time " + gui.time.ToString ("0.00", CultureInfo.InvariantCulture));
		Console.WriteLine ("PlayerPrefs: " + string.Join (" ", PlayerPrefs.values.Select (v => v.Key + "=" + v.Value)));
	}
}
