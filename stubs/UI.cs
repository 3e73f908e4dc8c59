// Stand-in for the Unity engine's UI, events and scene loading (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.SceneManagement). Nothing is drawn: the host reads the components' values.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call) => calls += call;

		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	/// <summary>
	/// Its image is the Image on the same game object.
	/// </summary>
	public class Button : Behaviour
	{
		public readonly Events.UnityEvent onClick = new Events.UnityEvent();
		public Image image => GetComponent<Image>();
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Slider : Behaviour
	{
		public float value;
		public float maxValue;
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// The host registers each scene's builder under its name.
	/// </summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string loading;
		internal static long loadFrame;

		public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

		/// <summary>
		/// Ends every object of the running scene and builds the named one.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			loading = null;
			Engine.destroying.Clear();
			foreach (GameObject root in Engine.roots.ToArray())
			{
				root.Remove();
			}
			scenes[sceneName]();
		}

		/// <summary>
		/// As in the engine, the running scene goes on for a frame while the new one loads: it ends at the end of the
		/// next frame.
		/// </summary>
		public static void LoadSceneAsync(string sceneName)
		{
			loading = sceneName;
			loadFrame = Engine.frameCount + 1;
		}
	}
}
