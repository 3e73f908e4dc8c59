using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A player's hands and eyes on the running scene: taps, hits, clicks and waits, and the screen as lines.
/// </summary>
public static class Player
{
	public const string Help = "commands: tap [i] | hit b [i] | click Name | wait s | show (circles and balls by index from 0, buttons by name)";

	/// <summary>
	/// Starts empty, so the first Changes prints every line.
	/// </summary>
	static Dictionary<string, string> screen = new Dictionary<string, string>();

	/// <summary>
	/// Runs one command line and returns what it prints: the whole screen for show, else what changed on it and
	/// what the stand-ins printed.
	/// </summary>
	public static string Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing word counts as 0, so tap alone taps circle 0 and hit 2 means ball 2 on circle
		// 0; a word that is not an integer gives -1, which Has rejects.
		int Number(int i) => words.Length <= i ? 0 : int.TryParse(words[i], out int n) ? n : -1;
		// True only from 0 up to one less than the container's current child count.
		bool Has(string container, int i) => Number(i) >= 0 && Number(i) < Container(container).childCount;
		switch (words.FirstOrDefault())
		{
			case "tap" when words.Length <= 2 && Has("TapCirclesContainer", 1): Tap(Number(1)); break;
			case "hit" when words.Length is 2 or 3 && Has("BallsContainer", 1) && Has("TapCirclesContainer", 2): Hit(Number(1), Number(2)); break;
			case "click" when words.Length == 2 && GameObject.Find(words[1])?.GetComponent<Button>() != null: Click(words[1]); break;
			// Engine.Run rounds seconds over 0.02 to whole frames, e.g. wait 1 runs 50 frames.
			case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0:
				Engine.Run(seconds);
				// Returns at once, with no extra fixed step after a wait.
				return Changes();
			case "show" when words.Length == 1:
				screen = Screen();
				return string.Join("", screen.Select(kv => kv.Key + ": " + kv.Value + "\n"));
			default: return Help + "\n";
		}
		// Each action is followed by one frame, so Update and due timers react before the
		// comparison.
		Engine.Run(Engine.fixedDeltaTime);
		return Changes();
	}

	/// <summary>
	/// What changed on the screen since the last look, then what the stand-ins printed.
	/// </summary>
	public static string Changes()
	{
		Dictionary<string, string> now = Screen();
		// A line counts as changed when its key is new or its text differs; keys that vanish, such
		// as upgrade lines after a tab switch, are not reported.
		string changed = string.Join("", now.Where(kv => !screen.TryGetValue(kv.Key, out string old) || old != kv.Value).Select(kv => kv.Key + ": " + kv.Value + "\n"))
			+ string.Join("", Engine.printed.Select(p => "  " + p + "\n"));
		screen = now;
		Engine.printed.Clear();
		return changed;
	}

	/// <summary>
	/// Touches circle i of the container.
	/// </summary>
	public static void Tap(int i) => Reach(i, "OnMouseDown", null);

	/// <summary>
	/// Ball b of BallsContainer hits circle i.
	/// </summary>
	public static void Hit(int b, int i) => Reach(i, "OnCollisionEnter2D", new Collision2D(Container("BallsContainer").GetChild(b)));

	/// <summary>
	/// As in the engine, a touch or a hit reaches a circle only while its collider is enabled.
	/// </summary>
	static void Reach(int i, string message, object value)
	{
		Transform circle = Container("TapCirclesContainer").GetChild(i);
		// A tap sends null; SendMessage passes no argument to methods without parameters.
		if (circle.GetComponent<CircleCollider2D>().enabled) circle.gameObject.SendMessage(message, value);
	}

	public static void Click(string name) => GameObject.Find(name).GetComponent<Button>().onClick.Invoke();

	public static Transform Container(string name) => GameObject.Find(name).transform;

	public static Dictionary<string, string> Screen()
	{
		var lines = new Dictionary<string, string>();
		Slider slider = Get<Slider>("LevelProgressSlider");
		lines["level"] = Get<Text>("LevelText").text + ", slider " + Math.Round(slider.value) + "/" + slider.maxValue;
		lines["coins"] = Get<Text>("CoinsText").text;
		lines["golden coins"] = Get<Text>("GoldenCoinsText").text;
		lines["collectable coins"] = Get<Text>("CollectableCoinsText").text;
		Transform circles = Container("TapCirclesContainer");
		for (int i = 0; i < circles.childCount; i++)
		{
			Transform circle = circles.GetChild(i);
			// A circle whose sprite renderer is off reads exploded; otherwise it shows its first
			// child's text and its colour.
			lines["circle " + i] = circle.GetComponent<SpriteRenderer>().enabled
				? circle.GetChild(0).GetComponent<TextMesh>().text + " " + Rgb(circle.GetComponent<SpriteRenderer>().color) : "exploded";
		}
		Transform balls = Container("BallsContainer");
		// Balls are grouped by tag in first-seen order, so two of one kind and one of another read
		// as "A 2, B 1"; an empty container gives none.
		string kinds = string.Join(", ", Enumerable.Range(0, balls.childCount).GroupBy(i => balls.GetChild(i).tag).Select(g => g.Key + " " + g.Count()));
		lines["balls"] = kinds == "" ? "none" : kinds;
		lines["tabs"] = string.Join(", ", new[] { "BallsButton", "BoostersButton", "SettingsButton" }.Select(n => n + " " + Rgb(Get<Button>(n).image.color)));
		// The shown panel is the first group with alpha exactly 1; First throws if none is.
		string panel = new[] { "BALLS_CG", "BOOSTERS_CG", "SETTINGS_CG" }.First(n => Get<CanvasGroup>(n).alpha == 1);
		lines["panel"] = panel;
		// Upgrade lines exist only while the balls panel is shown.
		if (panel == "BALLS_CG")
		{
			foreach (string item in MainScene.Items)
			{
				Button button = Get<Button>(item + "UpgradeButton");
				lines[item] = Get<Text>(item + "LevelText").text + ", damage " + Get<Text>(item + "DamageText").text + ", price " + Get<Text>(item + "PriceText").text
					+ ", button " + (button.image.enabled ? Rgb(button.image.color) : "hidden");
			}
		}
		if (panel == "BOOSTERS_CG") lines["boosters"] = "TenTapButton, DoubleBallsButton, DoubleRevenueButton";
		if (panel == "SETTINGS_CG")
		{
			lines["sound"] = Get<Image>("SoundImage").sprite.name;
			lines["really reset"] = Get<CanvasGroup>("REALLY_RESET_CG").alpha == 1 ? "shown" : "hidden";
		}
		float rate = Get<Button>("RateButton").transform.localScale.x;
		// A positive x scale means shown, printed with at most two decimals, e.g. 1.25 as 1.25 and
		// 1 as 1.
		lines["rate button"] = rate > 0 ? "shown, scale " + rate.ToString("0.##", CultureInfo.InvariantCulture) : "hidden";
		lines["share button"] = TalroDor.SharingSystem.VSSHARE.buttonState.ToString();
		return lines;
	}

	/// <summary>
	/// GameObject.Find sees only active objects; a missing one gives a null reference here.
	/// </summary>
	static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	static string Rgb(Color color)
	{
		// Each channel is clamped and rounded to 0..255 with halves to even, e.g. 0.5 gives 127.5
		// and so 128.
		Color32 c = color;
		return "(" + c.r + "," + c.g + "," + c.b + ")";
	}
}
