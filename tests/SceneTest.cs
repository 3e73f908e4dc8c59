using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Each test runs the scene that example/ builds, with its own PlayerPrefs file, as a fresh launch.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected SceneTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		// A new process starts with every booster off.
		Boosters_Manager.tenTapActive = Boosters_Manager.doubleBallsActive = Boosters_Manager.doubleRevenueActive = false;
		RewardBasedVideoAd.offline = false;
		MainScene.Start();
		Engine.printed.Clear();
	}

	public void Dispose() => File.Delete(prefs);

	/// <summary>
	/// Saves the given key=value pairs, then launches again, as a second run would.
	/// </summary>
	protected static void Relaunch(params (string key, int value)[] saved)
	{
		foreach (var (key, value) in saved)
		{
			PlayerPrefs.SetInt(key, value);
		}
		SceneManager.LoadScene("Main");
		Engine.Run(Engine.fixedDeltaTime);
	}

	protected static string Screen(string line) => Player.Screen()[line];

	protected static void Frame() => Engine.Run(Engine.fixedDeltaTime);

	/// <summary>
	/// What the stand-ins printed since the last look.
	/// </summary>
	protected static string[] Printed()
	{
		string[] lines = Engine.printed.ToArray();
		Engine.printed.Clear();
		return lines;
	}

	protected static T Manager<T>() => GameObject.Find("GameController").GetComponent<T>();

	protected static Transform Circles => Player.Container("TapCirclesContainer");

	protected static Transform Balls => Player.Container("BallsContainer");

	protected static void TapOutEveryCircle()
	{
		while (Enumerable.Range(0, Circles.childCount).Any(i => Circles.GetChild(i).GetComponent<CircleCollider2D>().enabled))
		{
			for (int i = 0; i < Circles.childCount; i++)
			{
				Player.Tap(i);
			}
		}
	}
}
