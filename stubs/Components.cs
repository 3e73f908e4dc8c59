// Stand-in for the Unity engine's components and services that the scripts use (UnityEngine). No device here: a
// sound, a particle effect and an opened URL are printed; PlayerPrefs are kept in a plain text file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// One key=value a line, in the file that PLAYERPREFS_FILE names, else PlayerPrefs.txt in the working directory.
	/// The file is written when a value changes.
	/// </summary>
	public static class PlayerPrefs
	{
		static string loadedPath;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
				if (path != loadedPath)
				{
					loadedPath = path;
					values = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1])) : new Dictionary<string, int>();
				}
				return values;
			}
		}

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			if (Values.TryGetValue(key, out int old) && old == value) return;
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			if (Values.Count == 0) return;
			values.Clear();
			Save();
		}

		static void Save() => File.WriteAllLines(loadedPath, values.Select(kv => kv.Key + "=" + kv.Value));
	}

	public static class Application
	{
		public static void OpenURL(string url) => Engine.Print("open URL: " + url);
	}

	/// <summary>
	/// Named after its game object; as in the engine, a source that is not active and enabled plays nothing.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void Play()
		{
			if (isActiveAndEnabled) Engine.Print("sound: " + gameObject.name);
		}
	}

	public class ParticleSystem : Component
	{
		public void Play() => Engine.Print("particles: " + gameObject.name + " play");

		public void Stop() => Engine.Print("particles: " + gameObject.name + " stop");
	}

	/// <summary>
	/// AddForce works as the engine's default force mode: force times the fixed step over the mass, added to velocity.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float mass = 1;

		public void AddForce(Vector2 force)
		{
			float k = Engine.fixedDeltaTime / mass;
			velocity = new Vector2(velocity.x + force.x * k, velocity.y + force.y * k);
		}
	}

	public class CircleCollider2D : Behaviour { }

	public class Collision2D
	{
		public readonly Transform transform;

		public Collision2D(Transform other) => transform = other;
	}

	public class SpriteRenderer : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Sprite : Object { }

	public class CanvasGroup : Component
	{
		public float alpha = 1;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}
}
