/*
 * Starts scenes other than a plain launch: the loading scene, a reload of the whole game, the
 * scenes that generate data files or run the testing script, and the partial boot scenes. Each
 * test checks the active scene, the logs, the files written to the data folder or the status of
 * the managers the scene starts.
 */
using System;
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class OtherStartTests
{
	[Fact]
	public void TheLoadingScenePulsesItsTextUntilMainSceneReplacesIt()
	{
		Program.Setup(Game.NewSave());
		SceneManager.LoadSceneNow(0);
		// Two frames are run so the loading text's alpha can be compared between them.
		PlayerLoop.Frame();
		Text loading = Game.Find("LoadingText").GetComponent<Text>();
		float alpha = loading.color.a;
		PlayerLoop.Frame();
		Assert.NotEqual(alpha, loading.color.a);
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		Assert.Equal("YOUR_APPODEAL_APP_KEY", Appodeal.appKey);
		Assert.Equal(129, Appodeal.initializedTypes);
		PlayerLoop.Run(0.5f);
		Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
		// Unity's == reports a destroyed object as null, which shows the loading scene was
		// unloaded.
		Assert.True(loading == null);
	}

	[Fact]
	public void TheReloadButtonStartsTheWholeGameAgainWithoutDoubledListeners()
	{
		Game.Launch();
		Managers.Resources.AddResources("COIN_RESOURCE", 76);
		// A snapshot of every event name with its listener count, compared after the reload to
		// catch listeners registered twice.
		string[] keys = MessengerInternal.eventTable.OrderBy(e => e.Key).Select(e => e.Key + e.Value.Count).ToArray();
		CharacterManager before = Managers.Character;

		Game.Do("click ReloadButton");
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		Assert.True(before == null);
		PlayerLoop.Run(1.5f);

		Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
		Assert.Empty(Game.Errors);
		Assert.Equal(string.Join(",", keys), string.Join(",", MessengerInternal.eventTable.OrderBy(e => e.Key).Select(e => e.Key + e.Value.Count)));
		// The 76 coins added before the reload survive it: 624 + 76 = 700.
		Assert.Equal(700, Managers.Resources.GetResource("COIN_RESOURCE"));
		Assert.Equal("700", Game.Text("CoinNumber"));
	}

	[Fact]
	public void TheGeneratorsWriteTheDataFilesTheGameReads()
	{
		string data = Game.NewSave();
		Game.Launch(scene: "JsonGen", data: data);
		string assets = Program.ProjectAssets();
		string[] files = Directory.GetFiles(assets, "*.json", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(assets, f)).OrderBy(f => f).ToArray();
		Assert.Equal(16, files.Length);
		// The generated files must have the same relative paths, and below the same text, as the
		// JSON files in the project assets.
		Assert.Equal(files, Directory.GetFiles(data, "*.json", SearchOption.AllDirectories).Select(f => Path.GetRelativePath(data, f)).OrderBy(f => f));
		Assert.All(files, f => Assert.Equal(File.ReadAllText(Path.Combine(assets, f)), File.ReadAllText(Path.Combine(data, f))));
	}

	[Fact]
	public void TestingScriptRoundTripsTwoEntries()
	{
		string data = Game.NewSave();
		Game.Launch(scene: "TestingScript", data: data);
		Assert.Contains("The count is: 2", Game.Logs);
		Assert.Contains("SomeAwesomeClass int: 3", Game.Logs);
		Assert.Contains("SomeAwesomeClass int: 55", Game.Logs);
		Assert.Equal(2, JsonHelper.FromJsonList<TestingScript.SomeAwesomeClass>(File.ReadAllText(data + "/InventoryData.json")).Count);
	}

	[Theory]
	[InlineData("ShopManagers")]
	[InlineData("ThirdManagers")]
	[InlineData("FourthManager")]
	[InlineData("FithManager")]
	public void EachPartialBootStartsItsOwnManagers(string scene)
	{
		Game.Launch(scene: scene);
		GameObject boot = Game.Find(scene);
		// ShopUIManager is left out of this ready check and is checked on its own below, only for
		// the ShopManagers scene.
		IGameManager[] own = boot.GetComponents<IGameManager>().Where(m => !(m is ShopUIManager)).ToArray();
		Assert.NotEmpty(own);
		Assert.All(own, m => Assert.Equal(ManagerStatus.Ready, m.status));
		Assert.Contains("All managers started up", Game.Logs);
		Assert.Empty(Game.Errors);
		string date = PlayerPrefs.GetString("LAST_SESSION_DATE");
		// The ShopManagers scene stores the date in short date form, the others store only the day
		// of the month.
		Assert.Equal(scene == "ShopManagers" ? DateTime.Now.ToString("d") : DateTime.Now.Day.ToString(), date);
		if (scene == "ShopManagers") Assert.Equal(ManagerStatus.Ready, boot.GetComponent<ShopUIManager>().status);
	}
}
