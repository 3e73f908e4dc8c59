// Stand-in for the Unity engine (UnityEngine): its object model and player loop, run by the host a fixed step at a
// time. There is no renderer and no physics engine; taps and collisions come from the host through SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: it runs frames and keeps what the stand-ins print in place of a device.
	/// </summary>
	public static class Engine
	{
		public const float fixedDeltaTime = 0.02f;
		public static readonly List<string> printed = new List<string>();

		internal static long frameCount;
		internal static double time => frameCount * 0.02;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<(GameObject gameObject, double due)> destroying = new List<(GameObject, double)>();
		static readonly List<Timer> timers = new List<Timer>();

		class Timer
		{
			public MonoBehaviour owner;
			public double due;
			public Func<float?> next;
			public string coroutine;
		}

		public static void Run(float seconds)
		{
			for (long frames = (long)Math.Round(seconds / 0.02); frames > 0; frames--)
			{
				Frame();
			}
		}

		internal static void Print(string line) => printed.Add(line);

		/// <summary>
		/// Calls next after delay seconds, then again after each delay that it returns, until it returns null.
		/// </summary>
		internal static void Schedule(MonoBehaviour owner, float delay, Func<float?> next, string coroutine = null) =>
			timers.Add(new Timer { owner = owner, due = time + Math.Max(delay, 1e-6), next = next, coroutine = coroutine });

		internal static void Stop(MonoBehaviour owner, string coroutine) => timers.RemoveAll(t => t.owner == owner && t.coroutine == coroutine);

		static void Frame()
		{
			frameCount++;
			for (List<MonoBehaviour> starting; (starting = behaviours.FindAll(b => !b.started && b.isActiveAndEnabled)).Count > 0; )
			{
				foreach (MonoBehaviour b in starting)
				{
					b.started = true;
					b.fixedUpdate = b.Bound("FixedUpdate");
					b.update = b.Bound("Update");
					b.Bound("Start")?.Invoke();
				}
			}
			List<MonoBehaviour> running = behaviours.FindAll(b => b.started && b.isActiveAndEnabled);
			foreach (MonoBehaviour b in running)
			{
				if (b.isActiveAndEnabled) b.fixedUpdate?.Invoke();
			}
			foreach (MonoBehaviour b in running)
			{
				if (b.isActiveAndEnabled) b.update?.Invoke();
			}
			foreach (Timer t in timers.Where(t => t.due <= time + 1e-9).ToList())
			{
				float? delay = !timers.Contains(t) || t.owner != null && t.owner.gameObject.destroyed ? null : t.next();
				if (delay == null) timers.Remove(t); else t.due = time + Math.Max(delay.Value, 1e-6);
			}
			foreach (var d in destroying.FindAll(d => d.due <= time + 1e-9))
			{
				destroying.Remove(d);
				d.gameObject.Remove();
			}
			if (SceneManagement.SceneManager.loading != null && frameCount >= SceneManagement.SceneManager.loadFrame)
			{
				SceneManagement.SceneManager.LoadScene(SceneManagement.SceneManager.loading);
			}
		}
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// A copy of the object with all its components and children, under parent. As the engine serializes them, the
		/// components' public fields are copied and the rest start afresh; references into the copied hierarchy are
		/// pointed at the copies.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			var copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(original as GameObject ?? (original as Component).gameObject, parent, copies);
			foreach (Component c in copies.Values.OfType<Component>())
			{
				foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					if (field.GetValue(c) is Object value && copies.TryGetValue(value, out Object mapped)) field.SetValue(c, mapped);
				}
			}
			copy.transform.position = position;
			return (T)copies[original];
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.SetParent(parent);
			copies[original] = copy;
			foreach (Component c in original.components)
			{
				Component clone = c is Transform ? copy.transform : copy.AddComponent(c.GetType());
				foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					field.SetValue(clone, field.GetValue(c));
				}
				copies[c] = clone;
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		/// <summary>
		/// Removes the game object at the end of the frame, or t seconds later.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) => Engine.destroying.Add(((GameObject)obj, Engine.time + t));
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.roots.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.behaviours.Add(b);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>
		/// The object's own component first, then its children's, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() =>
			components.OfType<T>().Concat(transform.children.Select(child => child.gameObject.GetComponentInChildren<T>())).FirstOrDefault(c => c != null);

		/// <summary>
		/// Calls the method of that name, private ones included, on every MonoBehaviour of the object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = b.Method(methodName);
				method?.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		public static GameObject FindGameObjectWithTag(string tag) => Find(go => go.tag == tag);

		public static GameObject Find(string name) => Find(go => go.name == name);

		static GameObject Find(Func<GameObject, bool> match)
		{
			IEnumerable<GameObject> Tree(GameObject go) => new[] { go }.Concat(go.transform.children.SelectMany(child => Tree(child.gameObject)));
			return Engine.roots.SelectMany(Tree).FirstOrDefault(go => go.activeInHierarchy && match(go));
		}

		internal void Remove()
		{
			if (transform.parent != null) transform.parent.children.Remove(transform); else Engine.roots.Remove(this);
			Discard();
		}

		void Discard()
		{
			destroyed = true;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().Where(b => b.started))
			{
				b.Bound("OnDestroy")?.Invoke();
			}
			Engine.behaviours.RemoveAll(b => b.gameObject == this);
			foreach (Transform child in transform.children)
			{
				child.gameObject.Discard();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p)
		{
			if (parent != null) parent.children.Remove(this); else Engine.roots.Remove(gameObject);
			parent = p;
			if (parent != null) parent.children.Add(this); else Engine.roots.Add(gameObject);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal Action fixedUpdate, update;

		internal MethodInfo Method(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

		internal Action Bound(string methodName) => (Action)Method(methodName)?.CreateDelegate(typeof(Action), this);

		/// <summary>
		/// Runs the named IEnumerator method at once up to its first yield. A WaitForSeconds resumes it that many seconds
		/// later, anything else on the next frame. As in the engine, an inactive or destroyed object starts none, and
		/// StopCoroutine ends each one of that name that the behaviour runs.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			if (!gameObject.activeInHierarchy) return;
			var routine = (IEnumerator)Method(methodName).Invoke(this, null);
			Func<float?> next = () => routine.MoveNext() ? (routine.Current as WaitForSeconds)?.seconds ?? 0f : null;
			float? delay = next();
			if (delay != null) Engine.Schedule(this, delay.Value, next, methodName);
		}

		public void StopCoroutine(string methodName) => Engine.Stop(this, methodName);

		public void Invoke(string methodName, float time) => Schedule(methodName, time, null);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Schedule(methodName, time, repeatRate);

		void Schedule(string methodName, float time, float? repeatRate)
		{
			MethodInfo method = Method(methodName);
			Engine.Schedule(this, time, () => { method.Invoke(this, null); return repeatRate; });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class HideInInspector : Attribute { }
}
