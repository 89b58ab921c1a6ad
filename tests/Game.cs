using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Starts the game the way the example does, in a fresh save folder, and reads its screen.</summary>
public static class Game
{
	public static readonly List<string> Errors = new List<string>();
	public static readonly List<string> Logs = new List<string>();

	static Game()
	{
		Application.logMessageReceived += (message, trace, type) =>
		{
			Logs.Add(message);
			if (type == LogType.Exception || type == LogType.Error) Errors.Add(message);
		};
	}

	public static string NewSave()
	{
		string save = Path.Combine(Path.GetTempPath(), "island-test-" + Path.GetRandomFileName());
		Directory.CreateDirectory(save);
		return save;
	}

	/// <summary>Loads scene 0 as the game's start does and runs a second of frames.</summary>
	public static string Launch(string save = null, int seed = 1, string scene = "Loading", string data = null)
	{
		save = save ?? NewSave();
		Program.Setup(save, data);
		Logs.Clear();
		MessengerInternal.eventTable.Clear();
		Errors.Clear();
		AppodealAds.Unity.Api.Appodeal.SetLoaded(~0, false);
		AppodealAds.Unity.Api.Appodeal.shown.Clear();
		UnityEngine.Analytics.Analytics.events.Clear();
		UnityEngine.Random.InitState(seed);
		Time.time = 0;
		Time.frameCount = 0;
		Program.Load(scene);
		return save;
	}

	public static string Do(string command) { return Program.Command(command); }

	/// <summary>The object of that name, an active one first (prefabs wait inactive under their holder).</summary>
	public static GameObject Find(string name)
	{
		return PlayerLoop.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? PlayerLoop.objects.FirstOrDefault(g => g.name == name);
	}

	public static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	public static bool Shown(string name) { return Find(name).activeInHierarchy; }

	public static T[] All<T>() { return PlayerLoop.objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray(); }

	public static Transform Character { get { return Find("Character").transform; } }

	public static string Texts(string key) { return Managers.Language.Texts[key]; }

	/// <summary>The head messages now shown above the character.</summary>
	public static string[] Messages() { return Find("FeedbackCanvas").GetComponentsInChildren<Text>().Select(t => t.text).ToArray(); }

	/// <summary>Picks a tool from the main menu as a player does.</summary>
	public static void Equip(string toolButton)
	{
		Do("click MenuButton");
		Do("click " + toolButton);
		Do("click MenuCloseButton");
	}

	public static string Touch(Vector3 world)
	{
		Vector3 s = Camera.main.WorldToScreenPoint(world);
		return Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", s.x, s.y));
	}

	/// <summary>Walks the character to a ground point: holds a finger in its direction, at walking distance from the centre.</summary>
	public static void WalkTo(Vector3 target)
	{
		Vector3 from = Character.position;
		Vector3 direction = new Vector3(target.x - from.x, 0, target.z - from.z);
		float distance = direction.magnitude;
		var centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
		for (float k = 1; k < 20; k += 0.25f)
		{
			Vector3 s = Camera.main.WorldToScreenPoint(from + direction.normalized * k);
			float fromCentre = ((Vector2)s - centre).magnitude;
			if (fromCentre > 150 && fromCentre < 280)
			{
				Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "hold {0} {1} {2}", s.x, s.y, distance / 1.5f));
				return;
			}
		}
	}

	/// <summary>Runs frames until the condition holds, at most that long; true if it did.</summary>
	public static bool WaitUntil(System.Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds; t += Time.deltaTime)
		{
			if (condition()) return true;
			PlayerLoop.Frame();
		}
		return condition();
	}
}
