/*
 * Drives the outdoor scene end to end through the Game helper. Each test launches a fresh game or
 * relaunches a saved folder, sends scripted holds, clicks, waits and touches, and then checks the
 * character, the camera, the managers and the UI text. Tests that watch an event register a
 * Messenger listener first and remove it at the end. Several tests keep the folder path that
 * Game.Launch returns and relaunch from it, to check that tree timers, digging spots and energy
 * come back from disk. Seed arguments and Random.InitState pin the random rolls so that drops and
 * bites repeat.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OutdoorTests
{
	/// <summary>
	/// Small readers shared by the tests below: the wood balance, the ids of all inventory items in
	/// order, and the main camera's world position.
	/// </summary>
	static int Wood() { return Managers.Resources.GetResource("WOOD_RESOURCE"); }
	static int[] Items() { return Managers.Inventory.GetAllItems().Select(i => i.Id).ToArray(); }
	/// <summary>
	/// The method is itself named Camera, so inside it the Unity type has to be written with its
	/// namespace to avoid resolving to this method.
	/// </summary>
	static Vector3 Camera() { return UnityEngine.Camera.main.transform.position; }

	[Fact]
	public void HoldingATouchWalksOrRunsTheCharacterAndTheCameraFollowsWithinItsClamps()
	{
		Game.Launch();
		Vector3 start = Game.Character.position;

		// A one-second hold at this screen point should walk the character between 1.3 and 1.6
		// units along z, with no sideways drift to two decimal places and no velocity left once it
		// stops.
		Game.Do("hold 640 560 1");
		float walked = Game.Character.position.z - start.z;
		Assert.InRange(walked, 1.3f, 1.6f);
		Assert.Equal(start.x, Game.Character.position.x, 2);
		Assert.Equal(Vector3.zero, Game.Character.GetComponent<Rigidbody>().velocity);

		// A hold lower on the screen runs instead: the same one second now covers 4.2 to 4.6
		// units, about three times the walked distance.
		Game.Do("hold 640 710 1");
		Assert.InRange(Game.Character.position.z - start.z - walked, 4.2f, 4.6f);
		// The short wait gives the camera a frame to catch up, after which it sits exactly 4.5 up
		// and 4 behind the character.
		Game.Do("wait 0.1");
		Assert.Equal(Game.Character.position + new Vector3(0, 4.5f, -4), Camera());

		// A four-second hold at the left edge takes the character below x = 6, while the camera's
		// x stays pinned at 6, checked to three decimal places.
		Game.Do("hold 5 323 4");
		Assert.True(Game.Character.position.x < 6);
		Game.Do("wait 0.1");
		Assert.Equal(6f, Camera().x, 3);
	}

	[Fact]
	public void ToolButtonsEquipAndTheActionButtonIsRefusedWhenFullOrTired()
	{
		Game.Launch();
		// With nothing in hand there is no action button.
		Assert.False(Game.Shown("ActionButton"));

		// Each tool button swaps the visible tool model and gives the action button that tool's
		// sprite; the empty-hand button hides the action button again.
		Game.Equip("AxeButton");
		Assert.True(Game.Shown("Axe"));
		Assert.Equal("AxeAction", Game.Find("ActionButton").GetComponent<Image>().sprite.name);
		Game.Equip("InsectNetButton");
		Assert.False(Game.Shown("Axe"));
		Assert.True(Game.Shown("InsectNet"));
		Assert.Equal("InsectNetAction", Game.Find("ActionButton").GetComponent<Image>().sprite.name);
		Game.Equip("EmptyHandedButton");
		Assert.False(Game.Shown("ActionButton"));

		Game.Equip("ShovelButton");
		while (!Managers.Inventory.IsFull()) Managers.Inventory.AddItem(5003);
		Game.Do("click ActionButton");
		// While the world dialog is open the main canvas is disabled, and closing the dialog
		// enables it again.
		Assert.True(Game.Shown("WorldDialogBackground"));
		Assert.Equal(Game.Texts(TextKeys.NEED_INVENTORY_SPACE), Game.Text("WorldDialogText"));
		Assert.False(Game.Find("MainCanvas").GetComponent<Canvas>().enabled);
		Game.Do("click WorldDialogCloseButton");
		Assert.True(Game.Find("MainCanvas").GetComponent<Canvas>().enabled);

		// One slot is freed first, so the second refusal can only come from energy.
		Managers.Inventory.DeleteItem(0);
		// UseEnergy returns false once nothing is left, so this empty loop drains the bar
		// completely.
		while (Managers.Energy.UseEnergy()) { }
		// A drained action button is tinted half grey at half alpha, but it can still be clicked
		// and answers with the NO_ENERGY message.
		Assert.Equal(new Color(.5f, .5f, .5f, .5f), Game.Find("ActionButton").GetComponent<Image>().color);
		Game.Do("click ActionButton");
		Assert.Contains(Game.Texts(TextKeys.NO_ENERGY), Game.Messages());
	}

	[Fact]
	public void ChoppingATreeGivesWoodOnceEveryEightHours()
	{
		// Launch returns the save folder, which the relaunch below reuses.
		string save = Game.Launch();
		int wood = Wood(), coins = Managers.Resources.GetResource("COIN_RESOURCE");
		Game.Equip("AxeButton");
		// The 2.1-second hold walks the character up to Tree1, the tree the later assertions read.
		Game.Do("hold 640 560 2.1");

		Game.Do("click ActionButton");
		// The 4.5-second wait lets the chop finish before the balances are read.
		Game.Do("wait 4.5");

		int gained = Wood() - wood;
		// A chop gives between 5 and 8 wood and no coins.
		Assert.InRange(gained, 5, 8);
		Assert.Equal(coins, Managers.Resources.GetResource("COIN_RESOURCE"));
		// The message reads "+" plus the gain plus the WOOD text; a gain of 6 gives "+6 " followed
		// by that text.
		Assert.Contains("+" + gained + " " + Game.Texts(TextKeys.WOOD), Game.Messages());
		// The counter pads to two digits, so 7 shows as "07" and 12 as "12".
		Assert.Equal(Wood().ToString("00"), Game.Text("WoodNumber"));
		// The chop costs one energy unit, 25 becoming 24.
		Assert.Equal("24/25", Game.Text("EnergyBarText"));
		Tree tree = Managers.Trees.GetTree("Tree1");
		Assert.False(tree.IsWoodAvailable);
		// The next wood time is set just under eight hours ahead, between 7.9 and 8.0 hours from
		// now.
		Assert.InRange((tree.WoodTime - DateTime.Now).TotalHours, 7.9, 8.0);
		Assert.True(Game.Shown("ActionButton"));

		// After a relaunch from the same folder the tree is still empty, so a second chop only
		// posts NO_WOOD and the balance stays at wood + gained. The timer therefore survives a
		// save and load.
		Game.Launch(save);
		Game.Equip("AxeButton");
		Game.Do("hold 640 560 2.1");
		Game.Do("click ActionButton");
		Game.Do("wait 1");
		Assert.Contains(Game.Texts(TextKeys.NO_WOOD), Game.Messages());
		Assert.Equal(wood + gained, Wood());
	}

	[Fact]
	public void TappingATreeDropsABarrelThatTheCharacterPicksUp()
	{
		Game.Launch();
		Game.Do("hold 640 560 2.1");
		// Once the character is near, the tree's first child collider is enabled and exactly one
		// halo renderer is present.
		Assert.True(Game.Find("Tree1").transform.GetChild(0).GetComponent<CapsuleCollider>().enabled);
		Assert.Single(Game.All<MeshRenderer>(), r => r.name.StartsWith("Halo"));
		int before = Managers.Inventory.GetAllItems().Count;

		// Seed 1 makes the drop roll give a barrel; the next test uses seed 0 for the empty roll.
		UnityEngine.Random.InitState(1);
		Game.Touch(Game.Find("Tree1").transform.position + Vector3.up * 1.5f);
		GameObject barrel = Game.Find("Barrel(Clone)");
		Assert.NotNull(barrel);
		Assert.Contains("!", Game.Messages());
		// The drop sound is looked up among the clips recorded as played on the Managers audio
		// sources.
		Assert.Contains("DROP_SOUND", Game.Find("Managers").GetComponents<AudioSource>().SelectMany(s => s.played).Select(c => c.name));
		// The tap uses up the tree's reward straight away.
		Assert.False(Managers.Trees.GetTree("Tree1").IsRewardAvailable);

		Game.Do("wait 1");
		Game.WalkTo(barrel.transform.position);
		Game.Do("wait 0.1");
		// Unity's overloaded equality makes a destroyed object compare equal to null even though
		// the local reference remains, so this checks that the pickup destroyed the barrel.
		Assert.True(barrel == null);
		Assert.Equal(before + 1, Managers.Inventory.GetAllItems().Count);
		Assert.Contains("+1 " + Managers.Inventory.GetLastItem().Name, Game.Messages());

		// The character is walked back to just in front of the tree, 0.9 units lower in z.
		Game.WalkTo(Game.Find("Tree1").transform.position + new Vector3(0, 0, -0.9f));
		// With the reward spent, a second tap opens the tree panel after about a second instead of
		// dropping anything.
		Game.Touch(Game.Find("Tree1").transform.position + Vector3.up * 1.5f);
		Game.Do("wait 1.1");
		Assert.True(Game.Shown("Tree1Panel"));
		Assert.Equal(Game.Texts(TextKeys.AVAILABLE), Game.Text("Tree1WoodCounter"));
		// The wood counter says AVAILABLE since this test never chopped, and the reward counter
		// starts at "11h 59m", a twelve-hour timer started moments before.
		Assert.StartsWith("11h 59m", Game.Text("Tree1RewardCounter"));
	}

	[Fact]
	public void ATreeDropsNothingThreeTimesInTen()
	{
		Game.Launch();
		Game.Do("hold 640 560 2.1");
		// Seed 0 gives the roll that drops nothing.
		UnityEngine.Random.InitState(0);
		Game.Touch(Game.Find("Tree1").transform.position + Vector3.up * 1.5f);
		Assert.Contains(Game.Texts(TextKeys.NO_DROP), Game.Messages());
		Assert.Null(Game.Find("Barrel(Clone)"));
		// An empty roll still uses up the reward, the same as a drop does.
		Assert.False(Managers.Trees.GetTree("Tree1").IsRewardAvailable);
	}

	[Fact]
	public void ABitingFishIsReeledInToTheInventory()
	{
		// Seed 5 fixes the fish spawns and bite timing that the waits below rely on.
		Game.Launch(seed: 5);
		bool caught = false;
		// The lambda sets a captured local, and the listener is removed at the end so that later
		// tests do not keep it.
		Action onCaught = () => caught = true;
		Messenger.AddListener("FISH_CAUGHT", onCaught);
		// Two holds place the character where a cast can reach the fish.
		Game.Do("hold 640 20 2");
		Game.Do("hold 640 160 0.6");
		Game.Equip("FishingRodButton");
		int before = Managers.Inventory.GetAllItems().Count;

		Game.Do("click ActionButton");
		// Within three seconds the bait should be detached from the rod, with no parent, and have
		// its collider enabled, meaning it is in the water.
		Assert.True(Game.WaitUntil(() => Game.Find("Bait").transform.parent == null && Game.Find("Bait").GetComponent<SphereCollider>().enabled, 3));
		// Casting costs one energy unit.
		Assert.Equal("24/25", Game.Text("EnergyBarText"));
		Assert.True(Game.Find("Bait").transform.position.z < -3);
		// Waits up to 60 seconds for any fish shadow to reach chopState, the bite that the next
		// click must answer.
		Assert.True(Game.WaitUntil(() => Game.All<FishShadowScript>().Any(f => f.currentState == f.chopState), 60));
		Assert.Contains("!", Game.Messages());
		Game.Do("click ActionButton");
		// Reeling in during the bite adds exactly one item within ten seconds.
		Assert.True(Game.WaitUntil(() => Managers.Inventory.GetAllItems().Count == before + 1, 10));

		GameItem fish = Managers.Inventory.GetLastItem();
		// The caught fish has an id from 3000 to 3004, and its name fills the FISH_CAUGHT dialog
		// text.
		Assert.InRange(fish.Id, 3000, 3004);
		Assert.True(caught);
		Assert.Equal(string.Format(Game.Texts(TextKeys.FISH_CAUGHT), fish.Name), Game.Text("WorldDialogText"));
		Messenger.RemoveListener("FISH_CAUGHT", onCaught);
	}

	[Fact]
	public void ReelingInWithoutABiteOrTooLateCatchesNothing()
	{
		Game.Launch(seed: 5);
		Game.Do("hold 640 20 2");
		Game.Do("hold 640 160 0.6");
		Game.Equip("FishingRodButton");
		Transform bait = Game.Find("Bait").transform;
		Game.Do("click ActionButton");
		Assert.True(Game.WaitUntil(() => bait.GetComponent<SphereCollider>().enabled, 3));
		// Reeling right after the bait lands, before any bite, returns the bait to BaitSpot and
		// leaves the starter inventory unchanged.
		Game.Do("click ActionButton");
		Assert.True(Game.WaitUntil(() => !Managers.Character.IsDoingAction(), 6));
		Assert.Equal(Game.Find("BaitSpot").transform, bait.parent);
		Assert.Equal(new[] { 5005, 5005 }, Items());

		Game.Do("click ActionButton");
		Assert.True(Game.WaitUntil(() => Game.All<FishShadowScript>().Any(f => f.currentState == f.chopState), 60));
		FishShadowScript biter = Game.All<FishShadowScript>().First(f => f.currentState == f.chopState);
		// After 1.8 seconds the biting fish has moved to its escape state and is no longer
		// fishable, so this late reel also catches nothing.
		Game.Do("wait 1.8");
		Assert.Same(biter.escapeState, biter.currentState);
		Assert.False(biter.isFishable);
		Game.Do("click ActionButton");
		Assert.True(Game.WaitUntil(() => !Managers.Character.IsDoingAction(), 6));
		Assert.Equal(new[] { 5005, 5005 }, Items());
	}

	[Fact]
	public void TheNetCatchesTheInsectAheadAndASwingAtNothingStillCostsEnergy()
	{
		Game.Launch();
		bool caught = false;
		Action onCaught = () => caught = true;
		Messenger.AddListener("INSECT_CATCHED", onCaught);
		Game.Equip("InsectNetButton");
		InsectScript insect = Game.All<InsectScript>().First();
		// Stopping the insect's coroutines keeps it still, so the position read next stays valid.
		insect.StopAllCoroutines();
		Vector3 spot = insect.transform.position;
		// The character is placed 0.6 units behind the insect in z with identity rotation, facing
		// +z, so the insect is straight ahead.
		Game.Character.position = new Vector3(spot.x, 0, spot.z - 0.6f);
		Game.Character.rotation = Quaternion.identity;

		Game.Do("click ActionButton");
		Game.Do("wait 1");

		// The net adds the insect's own id as the last item, fires INSECT_CATCHED, shows the
		// dialog and costs one energy unit.
		Assert.Equal(insect.InsectId, Managers.Inventory.GetLastItem().Id);
		Assert.True(caught);
		Assert.Equal(string.Format(Game.Texts(TextKeys.BUTTERFLY_CAUGHT), Managers.Inventory.GetLastItem().Name), Game.Text("WorldDialogText"));
		Assert.Equal("24/25", Game.Text("EnergyBarText"));
		Game.Do("click WorldDialogCloseButton");

		// Far from the insect the swing hits nothing but still costs a unit: 24 becomes 23.
		Game.Character.position = new Vector3(60, 0, 50);
		Game.Do("click ActionButton");
		Game.Do("wait 1");
		Assert.Equal("23/25", Game.Text("EnergyBarText"));
		Messenger.RemoveListener("INSECT_CATCHED", onCaught);
	}

	[Fact]
	public void DiggingASpotFindsItsItemAndThePoseEndsWithTheWorldDialog()
	{
		string save = Game.Launch();
		// A fresh launch has exactly one digging spot, and its content fixes the item id expected.
		DiggingSpot spot = Game.All<DiggingSpot>().Single();
		int item = spot.SpotContent.GetComponent<DigableItem>().DigableItemId;
		Game.Equip("ShovelButton");
		Game.WalkTo(spot.transform.position);

		Game.Do("click ActionButton");
		// The 4.2-second wait covers the digging pose up to the world dialog.
		Game.Do("wait 4.2");

		Assert.Equal(item, Managers.Inventory.GetLastItem().Id);
		Assert.Equal(string.Format(Game.Texts(TextKeys.ITEM_FOUND), Managers.Items.GetGameItem(item).Name), Game.Text("WorldDialogText"));
		Assert.Empty(Game.All<DiggingSpot>());
		// The spot's spawn number, in quotes, is gone from the saved digging-spot file as well as
		// from the scene.
		Assert.DoesNotContain("\"" + spot.SpawnNumber + "\"", File.ReadAllText(save + "/EnvironmentDiggingSpotsData.json"));
		// While the dialog is open the character is still in its action and the shovel is hidden;
		// closing the dialog ends the action and shows both the shovel and the action button
		// again.
		Assert.True(Managers.Character.IsDoingAction());
		Assert.False(Game.Shown("Shovel"));

		Game.Do("click WorldDialogCloseButton");
		Assert.True(Game.Shown("Shovel"));
		Assert.True(Game.Shown("ActionButton"));
		Assert.False(Managers.Character.IsDoingAction());

		// Random spots draw from every digable item, the last one included.
		Transform points = Game.Find("ItemSpawnPoints").transform;
		ItemSpawnFactory factory = Game.All<ItemSpawnFactory>().Single();
		var buried = new System.Collections.Generic.HashSet<int>();
		for (int i = 0; i < 100; i++)
		{
			// SpawnItemInScene returns a pair whose Key is the child index of the spawn point it
			// used.
			Transform point = points.GetChild(factory.SpawnItemInScene().Key);
			buried.Add(point.GetComponentInChildren<DiggingSpot>().SpotContent.GetComponent<DigableItem>().DigableItemId);
			// The spawned spot is destroyed so that its point is free for the next draw, and the
			// frame step lets Unity carry out the deferred Destroy.
			UnityEngine.Object.Destroy(point.GetChild(0).gameObject);
			PlayerLoop.Frame();
		}
		// Both id lists are sorted, so the check ignores draw order. After 100 draws the set must
		// hold every entry of DigableItems.
		Assert.Equal(PrefabNames.DigableItems.OrderBy(id => id), buried.OrderBy(id => id));
	}

	[Fact]
	public void EmptySpawnSlotsFillAgainOnceTheirTimePassesAndSavedSpotsComeBack()
	{
		string save = Game.Launch();
		// A fresh launch has five insects and three fish shadows.
		Assert.Equal(5, Game.All<InsectScript>().Length);
		Assert.Equal(3, Game.All<FishShadowScript>().Length);
		Transform spotPoint = Game.All<DiggingSpot>().Single().transform.parent;

		// A catch schedules INSECT_4 to respawn in about five minutes, and that key is written to
		// the respawn file at once.
		Game.All<InsectScript>().First().InsectCaught();
		Assert.InRange((Managers.Environment.GetRespawnTimes()["INSECT_4"] - DateTime.Now).TotalMinutes, 4.9, 5.0);
		Assert.Contains("INSECT_4", File.ReadAllText(save + "/EnvironmentRespawnTimesData.json"));
		// Moving the respawn time one second into the past lets the 5.1-second wait refill the
		// slot, giving six insects.
		Managers.Environment.GetRespawnTimes()["INSECT_4"] = DateTime.Now.AddSeconds(-1);
		Game.Do("wait 5.1");
		Assert.Equal(6, Game.All<InsectScript>().Length);

		// With every point taken, a further spawn is skipped.
		FishSpawnFactory fishFactory = Game.All<FishSpawnFactory>().Single();
		InsectSpawnFactory insectFactory = Game.All<InsectSpawnFactory>().Single();
		for (int i = 0; i < 3; i++)
		{
			fishFactory.SpawnInScene();
			insectFactory.SpawnInScene();
		}
		// The three extra spawn calls each add one fish shadow, 3 becoming 4, while the insect
		// count stays at 6.
		Assert.Equal(4, Game.All<FishShadowScript>().Length);
		Assert.Equal(6, Game.All<InsectScript>().Length);

		Game.Launch(save);
		// After a relaunch the digging spot comes back under the spawn point of the same name.
		Assert.Equal(spotPoint.name, Game.All<DiggingSpot>().Single().transform.parent.name);
	}

	[Fact]
	public void EnergyComesBackWithTimeAndTheButtonShowsTheNextUnit()
	{
		string save = Game.Launch();
		Game.Equip("InsectNetButton");
		Game.Character.position = new Vector3(60, 0, 50);
		// Three swings at nothing cost three units, so 25 becomes 22 and the slider reads 22 / 25
		// = 0.88.
		for (int i = 0; i < 3; i++) { Game.Do("click ActionButton"); Game.Do("wait 1"); }
		Assert.Equal("22/25", Game.Text("EnergyBarText"));
		Assert.Equal(22f / 25f, Game.Find("EnergySlider").GetComponent<Slider>().value, 3);

		// The energy button swaps the bar text for a countdown; "04:" means under five minutes
		// remain to the next unit.
		Game.Do("click EnergyButton");
		Assert.StartsWith("+1 in: 04:", Game.Text("EnergyBarText"));
		// After 10.5 seconds the bar text goes back to the count, and after 290 more seconds one
		// unit has returned.
		Game.Do("wait 10.5");
		Assert.Equal("22/25", Game.Text("EnergyBarText"));
		Game.Do("wait 290");
		Assert.Equal("23/25", Game.Text("EnergyBarText"));

		// The last-play time is set 600 seconds back. At the five-minute pace the countdown shows,
		// that gives two units, 23 + 2 = 25, so the bar is full on relaunch.
		PlayerPrefs.SetString("Time last game", DateTime.Now.AddSeconds(-600).ToString());
		Game.Launch(save);
		Assert.Equal("25/25", Game.Text("EnergyBarText"));
	}
}
