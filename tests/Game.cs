using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>Starts the game the way the example does, in a fresh save folder, and reads its screen.</summary>
public static class Game
{
	public static readonly List<string> Errors = new List<string>();

	static Game()
	{
		Application.logMessageReceived += (message, trace, type) =>
		{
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
	public static string Launch(string save = null, int seed = 1)
	{
		save = save ?? NewSave();
		Program.Setup(save);
		MessengerInternal.eventTable.Clear();
		Errors.Clear();
		UnityEngine.Random.InitState(seed);
		SceneManager.LoadSceneNow(0);
		PlayerLoop.Run(1f);
		return save;
	}

	public static string Do(string command) { return Program.Command(command); }

	public static GameObject Find(string name) { return PlayerLoop.objects.FirstOrDefault(g => g.name == name); }

	public static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	public static bool Shown(string name) { return Find(name).activeInHierarchy; }
}
