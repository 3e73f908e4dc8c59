using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scene "Main" as the editor would hold it: the objects that carry the scripts, their inspector fields filled by
/// field type and name, the prefabs and the clicks that the scene wires.
/// </summary>
public static class MainScene
{
	/// <summary>
	/// The fifteen upgrades, Tap first, as Upgrades_Manager names them.
	/// </summary>
	public static readonly string[] Items = typeof(Upgrades_Manager).GetFields(BindingFlags.Public | BindingFlags.Static)
		.Where(f => f.FieldType == typeof(Item)).Select(f => f.Name).ToArray();

	/// <summary>
	/// Inspector values chosen by field name ahead of any type rule, so a field with one of these
	/// names gets this value whatever its type; each value has to fit the field's type for
	/// FieldInfo.SetValue to accept it.
	/// </summary>
	static readonly Dictionary<string, object> settings = new Dictionary<string, object>
	{
		["PackageName"] = "com.example.idletapper",
		["BannerId"] = "banner-unit",
		["InterstitialId"] = "interstitial-unit",
		["rewardVideoId"] = "reward-video-unit",
		["initialAmountOfTapCircles"] = 5,
		["maxDistanceBetweenTapCircles"] = 1.2f,
		["angle"] = 1f,
	};

	/// <summary>
	/// One object per name for the scene being built; Build replaces the map, so a reload creates
	/// every object anew.
	/// </summary>
	static Dictionary<string, GameObject> named;

	/// <summary>
	/// Registers the scene, loads it and runs its first frame.
	/// </summary>
	public static void Start()
	{
		SceneManager.Register("Main", Build);
		SceneManager.LoadScene("Main");
		// One fixed step is one frame, in which every active, enabled behaviour runs Start before
		// the host reads the screen.
		Engine.Run(Engine.fixedDeltaTime);
	}

	static void Build()
	{
		named = new Dictionary<string, GameObject>();
		GameObject controller = Named("GameController");
		controller.tag = "GameController";
		foreach (Type type in new[] { typeof(Game_Controller), typeof(Level_Manager), typeof(PlayerPrefs_Manager), typeof(Upgrades_Manager),
			typeof(Tap_Circle_Manager), typeof(Canvas_Manager), typeof(Buttons_Highlight), typeof(Boosters_Manager), typeof(AdManager),
			typeof(Settings_Manager), typeof(Social_Manager) })
		{
			// Order matters: Inspector gives a field of a script type the first controller
			// component that fits it.
			controller.AddComponent(type);
		}
		GameObject audio = Named("AudioManager", Named("SoundsContainer"));
		audio.tag = "AudioManager";
		audio.AddComponent<Audio_Manager>();
		Named("Decoration").AddComponent<Rotate>();
		Named("BL").transform.position = new Vector3(-2.5f, -3.5f, 0);
		Named("TR").transform.position = new Vector3(2.5f, 3.5f, 0);

		GameObject prefabs = Named("Prefabs");
		// Inactive, so GameObject.Find skips the prefabs and their behaviours do not start while
		// they stay under this holder.
		prefabs.SetActive(false);
		GameObject circle = Named("TapCirclePrefab", prefabs);
		circle.AddComponent<SpriteRenderer>();
		circle.AddComponent<CircleCollider2D>();
		circle.AddComponent<ParticleSystem>();
		circle.AddComponent<Tap_Circle>();
		Named("Number", circle).AddComponent<TextMesh>();
		Named("Explosion", circle).AddComponent<ParticleSystem>();
		// Tap, the first item, has no ball; each other item gets a prefab named after the item
		// plus Prefab and tagged with the item's name, which Player groups balls by.
		foreach (string item in Items.Skip(1))
		{
			GameObject ball = Named(item + "Prefab", prefabs);
			ball.tag = item;
			ball.AddComponent<CircleCollider2D>();
			// A launch force of 200 over one fixed step gives this mass a speed of 8, above Ball_Behavior's 5.
			ball.AddComponent<Rigidbody2D>().mass = 0.5f;
			ball.AddComponent<Ball_Behavior>();
		}

		foreach (MonoBehaviour c in controller.GetComponents<MonoBehaviour>().Append(audio.GetComponent<Audio_Manager>()).Append(Named("Decoration").GetComponent<Rotate>()))
		{
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				field.SetValue(c, Inspector(field, controller, c));
			}
		}

		// Wiring comes after the fields, so a button an inspector field already created is reused
		// and gets the listener.
		Wire("CollectButton", controller.GetComponent<Game_Controller>().CollectCoins);
		Canvas_Manager canvas = controller.GetComponent<Canvas_Manager>();
		Audio_Manager sounds = audio.GetComponent<Audio_Manager>();
		// Both listeners run on a click, in the order they were added.
		Wire("BallsButton", canvas.SetBallsCG, sounds.PlaySwitchTabSound);
		Wire("BoostersButton", canvas.SetBoostersCG, sounds.PlaySwitchTabSound);
		Wire("SettingsButton", canvas.SetSettingsCG, sounds.PlaySwitchTabSound);
		Upgrades_Manager upgrades = controller.GetComponent<Upgrades_Manager>();
		foreach (string item in Items)
		{
			// Binds the upgrades method named TryUpgrade plus the item, e.g. TryUpgradeTap for
			// TapUpgradeButton; Delegate.CreateDelegate throws if that method is missing.
			Wire(item + "UpgradeButton", (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), upgrades, "TryUpgrade" + item));
		}
		Settings_Manager settingsManager = controller.GetComponent<Settings_Manager>();
		Wire("SoundButton", settingsManager.ChangeSoundState);
		Wire("ResetButton", settingsManager.ShowReallyResetCG);
		Wire("CancelResetButton", settingsManager.HideReallyResetCG);
		Wire("ConfirmResetButton", settingsManager.ResetProgress);
		Wire("RateButton", settingsManager.RateGame);
		Wire("ShareButton", controller.GetComponent<Social_Manager>().TakeScreenshot);
	}

	/// <summary>
	/// What the editor holds for the field: another manager, a UI element or object of that name, a prefab, a
	/// sprite or a setting.
	/// </summary>
	static object Inspector(FieldInfo field, GameObject controller, Component owner)
	{
		// Rules are tried in order: setting by name, script, Sprite, GameObject, Transform,
		// AudioSource, else a component of the field's type on a Canvas child named after the
		// field.
		Type type = field.FieldType;
		if (settings.TryGetValue(field.Name, out object value)) return value;
		// First throws when no controller component fits the type.
		if (typeof(MonoBehaviour).IsAssignableFrom(type)) return controller.GetComponents<MonoBehaviour>().First(type.IsInstanceOfType);
		// The sprite carries the field's name, so Player can tell sprites apart by name, as it
		// does for SoundImage.
		if (type == typeof(Sprite)) return new Sprite { name = field.Name };
		// Returns an object built above when the names match, such as a prefab; otherwise a new
		// root object.
		if (type == typeof(GameObject)) return Named(field.Name);
		if (type == typeof(Transform)) return Named(field.Name).transform;
		// A child of the script's own object, named after the field; the stub source prints that
		// name when played.
		if (type == typeof(AudioSource)) return Named(field.Name, owner.gameObject).AddComponent<AudioSource>();
		GameObject element = Named(field.Name, Named("Canvas"));
		if (type == typeof(Button))
		{
			// The Image goes first so the button's image, read from the same object, exists.
			element.AddComponent<Image>();
			// Buttons_Highlight hides an upgrade button's first two children past the cap.
			new GameObject("Label").transform.SetParent(element.transform);
			new GameObject("Icon").transform.SetParent(element.transform);
		}
		return element.AddComponent(type);
	}

	static void Wire(string buttonName, params UnityAction[] calls)
	{
		GameObject element = Named(buttonName, Named("Canvas"));
		Button button = element.GetComponent<Button>();
		// A button an inspector field already made is reused; otherwise an Image and then a Button
		// are added.
		if (button == null)
		{
			element.AddComponent<Image>();
			button = element.AddComponent<Button>();
		}
		foreach (UnityAction call in calls)
		{
			button.onClick.AddListener(call);
		}
	}

	/// <summary>
	/// Returns the existing object for a name; the parent is applied only on first creation, and a
	/// null parent leaves it a root.
	/// </summary>
	static GameObject Named(string name, GameObject parent = null)
	{
		if (!named.TryGetValue(name, out GameObject go))
		{
			named[name] = go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent.transform);
		}
		return go;
	}
}
