/*
 * Checks launching and recovery: the first launch's scene, managers, music, starter goods and
 * tutorial, the relaunch from the same save folder, and loading when a save file is locked by
 * another stream or holds truncated JSON. Game.Errors and Game.Logs expose what a run logged, so
 * the tests can require no errors while still counting retries.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
	static int[] Items() { return Managers.Inventory.GetAllItems().Select(i => i.Id).ToArray(); }

	static int[] Balances()
	{
		// The order is coins, wood, gems and blue coins, matching the expected 624, 432, 50 and 8.
		return new[] { "COIN_RESOURCE", "WOOD_RESOURCE", "GEM_RESOURCE", "BLUE_COIN_RESOURCE" }.Select(Managers.Resources.GetResource).ToArray();
	}

	[Fact]
	public void FirstLaunchGrantsTheStarterGoodsAndARelaunchRestoresThem()
	{
		string save = Game.Launch();

		Assert.Equal("MainScene", SceneManager.GetActiveScene().name);
		Assert.Empty(Game.Errors);
		IGameManager[] modules = Game.Find("Managers").GetComponents<IGameManager>().Concat(Game.Find("UIManagers").GetComponents<IGameManager>()).ToArray();
		// Twenty-six manager components across the two host objects must all report Ready.
		Assert.Equal(26, modules.Length);
		Assert.All(modules, m => Assert.Equal(ManagerStatus.Ready, m.status));
		Assert.Contains(Game.Find("Managers").GetComponents<AudioSource>(), s => s.isPlaying && s.clip.name == "MAIN_MUSIC");
		Assert.Equal(new[] { 5005, 5005 }, Items());
		Assert.Equal(new[] { 624, 432, 50, 8 }, Balances());
		Assert.True(Game.Shown("TutorialCanvas"));
		Assert.Equal("Welcome!", Game.Text("TutorialActivityName"));
		Assert.Equal("Start your adventure by openning the chests in your inventory!", Game.Text("InventoryAlertText"));
		// The show command returns the screen as text, where the test finds "name: value" pairs
		// and each quest name.
		string screen = Game.Do("show");
		Assert.Contains("CoinNumber: 624", screen);
		Assert.Contains("EnergyBarText: 25/25", screen);
		string[] questNames = Managers.Quests.GetQuests().Select(q => q.Name).ToArray();
		Assert.All(questNames, name => Assert.Contains(name, screen));
		int[] quests = Managers.Quests.GetQuests().Select(q => q.Id).ToArray();
		int[] offers = Managers.Shop.DailyOffers.Values.Select(o => o.Id).ToArray();

		// The relaunch uses another seed, yet the quests and daily offers match, so they are
		// loaded rather than drawn again; the tutorial and inventory alert stay hidden.
		Game.Launch(save, 2);

		Assert.Empty(Game.Errors);
		Assert.Equal(new[] { 5005, 5005 }, Items());
		Assert.Equal(new[] { 624, 432, 50, 8 }, Balances());
		Assert.Equal(quests, Managers.Quests.GetQuests().Select(q => q.Id).ToArray());
		Assert.Equal(offers, Managers.Shop.DailyOffers.Values.Select(o => o.Id).ToArray());
		Assert.False(Game.Shown("TutorialCanvas"));
		Assert.False(Game.Shown("InventoryAlertDialog"));
		Game.Do("key escape");
		Assert.True(Game.Shown("ExitDialogPanel"));
	}

	[Theory]
	[InlineData("ResourcesData.json")]
	[InlineData("EnvironmentDiggingSpotsData.json")]
	[InlineData("InventoryData.json")]
	[InlineData("ShopStateData.json")]
	public void ASaveFileThatStaysLockedIsTriedThreeTimesAndLeftAsItWas(string file)
	{
		string path = Path.Combine(Game.Launch(), file);
		string before = File.ReadAllText(path);
		// FileShare.None holds the file exclusively for the whole relaunch, and the using block
		// releases it only afterwards.
		using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
			Game.Launch(Path.GetDirectoryName(path));

		Assert.Empty(Game.Errors);
		// Loading is expected to log exactly three IOException attempts without an error and to
		// leave the file's text unchanged.
		Assert.Equal(3, Game.Logs.Count(l => l.Contains("IOException")));
		Assert.Equal(before, File.ReadAllText(path));
		// The shop draws new daily offers instead and the game goes on.
		if (file == "ShopStateData.json") Assert.Equal(2, Managers.Shop.DailyOffers.Count);
	}

	[Fact]
	public void UnreadableHouseAndTreeFilesAreKeptBesideAndTheGameStillStarts()
	{
		string save = Game.Launch();
		// Both files are cut off mid-object. The game must still start, the tree falls back to
		// having wood available, and each file's text is kept in a .bak copy beside it.
		File.WriteAllText(save + "/DecorationData.json", "[{\"Id\":");
		File.WriteAllText(save + "/TreesData.json", "[{\"Name\":");
		Game.Launch(save);

		Assert.Empty(Game.Errors);
		Assert.True(Managers.Trees.GetTree("Tree1").IsWoodAvailable);
		Assert.Equal("[{\"Id\":", File.ReadAllText(save + "/DecorationData.json.bak"));
		Assert.Equal("[{\"Name\":", File.ReadAllText(save + "/TreesData.json.bak"));
	}
}
