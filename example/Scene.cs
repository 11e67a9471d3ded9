// Does the engine's part, as there are no scenes: lays out the objects that a scene would hold,
// sends them the engine's messages and button clicks, and prints what the scripts left behind.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Scene {

	/// <summary>
	/// Every object made through Add, in creation order; Send reaches only these, so objects built
	/// directly never get messages.
	/// </summary>
	public static List<GameObject> Objects;
	public static LevelButton [] Buttons;
	public static BGSoundManager Sound;
	public static LevelComplete Complete;

	/// <summary>
	/// AddComponent runs Awake at once, so static instances are set before the caller fills in
	/// fields.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() {
		var c = new GameObject(name).AddComponent<T>();
		Objects.Add(c.gameObject);
		return c;
	}

	static GameObject Active (string name , bool active) {
		var g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Numbers the objects from one, all inactive: Hidden("Star", 3) gives Star1, Star2 and Star3.
	/// </summary>
	static GameObject [] Hidden (string name , int count) {
		return Enumerable.Range(1, count).Select(i => Active(name + i, false)).ToArray();
	}

	// Starts from a new player's save, as the game's menu leaves it on first start.
	public static void Load () {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("LevelsUnlocked", 1);
		PlayerPrefsX.SetIntArray("StarsSaved", new int[50]);
		Objects = new List<GameObject>();
		Complete = null;
		Add<TrainController>("TrainController");
		Sound = Add<BGSoundManager>("BGSoundManager");
		Sound.Sources = new [] { Sound.gameObject.AddComponent<AudioSource>(), Sound.gameObject.AddComponent<AudioSource>() };
		Sound.BGMusic = new [] { "Menu", "Ride", "Complete" }.Select(n => new AudioClip { name = n }).ToArray();
		// Level 1 open with two stars, level 2 locked with none, matching LevelsUnlocked of 1.
		Buttons = new [] { Button(1, true, 2), Button(2, false, 0) };
		Add<CheckMouseOverUI>("UI");
		Add<intoWater>("intoWater");
		Add<exitWater>("exitWater");
		Send("Start");
	}

	static LevelButton Button (int level , bool unLocked , int stars) {
		var b = Add<LevelButton>("Level" + level);
		b.LevelNum = level;
		b.unLocked = unLocked;
		b.starsGot = stars;
		b.LevelText = new GameObject("Text").AddComponent<TextMesh>();
		b.LevelText2 = new GameObject("Text2").AddComponent<TextMesh>();
		b.StarImages = Hidden("Star", 3);
		b.GreenSignal = new GameObject("GreenSignal");
		// The flare starts active only on an unlocked button; the tests expect only an active
		// flare to turn.
		b.FlareEffect = Active("Flare", unLocked);
		return b;
	}

	// A ride has ended: the level complete screen loads afresh.
	public static void Play (int level , int stars , int xp) {
		// Load must run first: it creates the TrainController whose Awake sets instance.
		TrainController.instance.CurLevel = level;
		TrainController.instance.LevelStars = stars;
		TrainController.instance.TotalXP = xp;
		// The previous screen leaves the list, so Send reaches only the newest one; its object is
		// not otherwise touched.
		if (Complete) Objects.Remove(Complete.gameObject);
		Complete = Add<LevelComplete>("LevelComplete");
		Complete.Stars = Hidden("Star", 3);
		Complete.AllButtons = new [] { new GameObject("Next"), new GameObject("Home") };
		Complete.XPText = new GameObject("XP").AddComponent<Text>();
		Complete.RewardText = new GameObject("Reward").AddComponent<Text>();
		// Money per level: 100 for level 1 up to 5000 for level 50.
		Complete.Money = Enumerable.Range(1, 50).Select(i => 100 * i).ToArray();
		Complete.FreeGift = new GameObject("FreeGift");
		Complete.RatePanel = Active("RatePanel", false);
		Complete.RateChild = new GameObject("RateChild");
		Complete.RateBtn = new GameObject("RateBtn");
		// Start goes to this object alone, so the other objects never get a second Start.
		Complete.gameObject.SendMessage("Start");
	}

	public static void Send (string message) {
		// One event object is shared by every receiver; Call passes it only to methods taking a
		// parameter, and objects without the method ignore the message.
		var data = new PointerEventData();
		foreach (var o in Objects) o.SendMessage(message, data);
	}

	public static int Count (GameObject [] objects) { return objects.Count(o => o.activeSelf); }

	// The turn of a rotation, in degrees.
	public static double Turn (GameObject g) {
		// For a unit quaternion the angle is 2·acos(|w|): Abs picks the shorter turn, Min keeps
		// rounding above 1 out of Acos, and the result is rounded to a tenth. Five degrees gives w
		// = cos 2.5°, so 2 × 2.5 = 5.0.
		return Math.Round(2 * Math.Acos(Math.Min(1, Math.Abs(g.transform.rotation.W))) * 180 / Math.PI, 1);
	}

	static string Report () {
		var music = Sound.Sources[0];
		var line = "TotalMoney=" + PlayerPrefs.GetInt("TotalMoney") + " LevelsUnlocked=" + PlayerPrefs.GetInt("LevelsUnlocked")
			+ " StarsSaved=" + string.Join(",", PlayerPrefsX.GetIntArray("StarsSaved").Take(10))
			+ " fog=" + RenderSettings.fog + " mouseOverUI=" + TrainController.mouseOverUI + " level=" + Application.loadedLevelName
			+ " music=" + music.clip?.name + ",loop=" + music.loop + ",playing=" + music.isPlaying + " source1=" + Sound.Sources[1].isPlaying;
		foreach (var b in Buttons)
			line += " button" + b.LevelNum + "=" + b.LevelText.text + "/" + b.LevelText2.text + ",green=" + b.GreenSignal.activeSelf
				+ ",stars=" + Count(b.StarImages) + ",flare=" + Turn(b.FlareEffect);
		if (Complete)
			line += " XPText='" + Complete.XPText.text + "' RewardText='" + Complete.RewardText.text + "' stars=" + Count(Complete.Stars)
				+ " rate=" + Complete.RatePanel.activeSelf + " gift=" + Complete.FreeGift.activeSelf;
		return line;
	}

	// Each argument in turn: three numbers LEVEL STARS XP are one ride, any other word a message.
	public static void Main (string [] args) {
		Load();
		Console.WriteLine(Report());
		for (var i = 0; i < args.Length; i++)
		{
			// Three whole numbers in a row are one ride: arguments 1 2 120 Update call Play(1, 2,
			// 120) and then Send("Update"); a lone 5 or a trailing pair is sent as messages.
			if (i + 2 < args.Length && int.TryParse(args[i], out var level) && int.TryParse(args[i + 1], out var stars) && int.TryParse(args[i + 2], out var xp))
			{
				Play(level, stars, xp);
				// Skips stars and XP; the loop's own step passes the third number.
				i += 2;
			}
			else
			{
				Send(args[i]);
			}
			Console.WriteLine(Report());
		}
	}
}
