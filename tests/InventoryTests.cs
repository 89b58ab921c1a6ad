/*
 * Exercises the inventory menu and what each kind of item does when used: chests and keys, premium
 * chests, maps, blueprints, conversion items and baits, plus dropping, rewards, the daily chest
 * and the debug buttons. A fresh launch starts with two 5005 items and balances of 624 coins, 432
 * wood, 50 gems and 8 blue coins. Because of that, items added after launch begin at slot 2, and
 * tests refer to slots by number. Items, Resource and Slot read state straight from the managers,
 * while Use goes through the same menu clicks a player would make.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InventoryTests
{
	/// <summary>
	/// Ids in slot order, compared as whole arrays in the asserts.
	/// </summary>
	static int[] Items() { return Managers.Inventory.GetAllItems().Select(i => i.Id).ToArray(); }
	static int Resource(string name) { return Managers.Resources.GetResource(name); }

	/// <summary>Opens the inventory page and uses the item in that slot through its options dialog.</summary>
	static void Use(int slot)
	{
		Game.Do("click MenuButton");
		Game.Do("click MenuInventoryTab");
		Game.Do("click InventorySlot" + slot);
		Game.Do("click UsableUseButton");
	}

	/// <summary>
	/// Array.IndexOf gives the first slot holding the id, or -1 if none does.
	/// </summary>
	static int Slot(int id) { return Array.IndexOf(Items(), id); }

	[Fact]
	public void TheMenuOpensOnItsMainPageWithTheBalancesAndSwitchesTabs()
	{
		Game.Launch();
		// While the character is busy with an action the menu button does not open the menu, and
		// ActionFinished clears that before the next click.
		Managers.Character.DoingAction();
		Game.Do("click MenuButton");
		Assert.False(Game.Shown("MenuContainer"));
		Managers.Character.ActionFinished();

		Game.Do("click MenuButton");
		Assert.True(Game.Shown("MenuMain"));
		// Blue coins are shown with two digits, so 8 reads "08".
		Assert.Equal(new[] { "624", "50", "432", "08" }, new[] { "CoinNumber", "GemNumber", "WoodNumber", "BlueCoinNumber" }.Select(Game.Text));
		Game.Do("click MenuInventoryTab");
		Assert.True(Game.Shown("MenuInventory"));
		Assert.False(Game.Shown("MenuMain"));
		Game.Do("click MenuOptionsTab");
		Assert.True(Game.Shown("MenuOptions"));
		Assert.False(Game.Shown("MenuInventory"));
		Game.Do("click MenuMainTab");
		Assert.True(Game.Shown("MenuMain"));
		Game.Do("click MenuCloseButton");
		Assert.False(Game.Shown("MenuContainer"));
	}

	[Fact]
	public void SlotsShowItemsEmptyAndLockedSlotsAndATapOpensTheItemsOptions()
	{
		Game.Launch();
		Managers.Inventory.AddItem(5003);
		Managers.Inventory.AddItem(1000);
		Game.Do("click MenuButton");
		Game.Do("click MenuInventoryTab");

		Image item = Game.Find("InventorySlot0Item").GetComponent<Image>();
		Assert.Equal("Misc05", item.sprite.name);
		// A filled slot shows its item sprite at full alpha, while an empty slot's item image has
		// alpha 0.
		Assert.Equal(1f, item.color.a);
		Assert.Equal(0f, Game.Find("InventorySlot4Item").GetComponent<Image>().color.a);
		Assert.Equal("EmptySlotTemplate", Game.Find("InventorySlot14").GetComponent<Image>().sprite.name);
		// Slot 14 is still open and slot 15 is locked.
		Assert.Equal("LockedSlot", Game.Find("InventorySlot15").GetComponent<Image>().sprite.name);

		Game.Do("click InventorySlot0");
		Assert.True(Game.Shown("UsableItemOptionsDialog"));
		Assert.Equal("Magical Lucky Chest", Game.Text("UsableOptionsTitle"));
		// The options dialog opens 55 units to the side of the tapped slot.
		Assert.Equal(55f, Mathf.Abs(Game.Find("UsableItemOptionsDialog").transform.position.x - Game.Find("InventorySlot0").transform.position.x), 3);
		Game.Do("click UsableOptionsCloseButton");
		Game.Do("click InventorySlot2");
		Assert.Equal("Banana", Game.Text("StandardOptionsTitle"));
		Game.Do("click InventorySlot3");
		Assert.Equal("Green Double Bed", Game.Text("FurnitureOptionsTitle"));
		Game.Do("click StandardOptionsCloseButton");
		Game.Do("click FurnitureOptionsCloseButton");
		Game.Do("click InventorySlot9");
		// Tapping an empty slot opens none of the three options dialogs.
		Assert.DoesNotContain(new[] { "Standard", "Usable", "Furniture" }, kind => Game.Shown(kind + "ItemOptionsDialog"));
	}

	[Fact]
	public void DroppingRemovesTheItemOfThatSlotAndTheSaveFollows()
	{
		string save = Game.Launch();
		Managers.Inventory.AddItem(5003);
		Game.Do("click MenuButton");
		Game.Do("click MenuInventoryTab");
		Game.Do("click InventorySlot1");
		// Dropping from slot 1 removes that copy of 5005, leaving 5005 and 5003.
		Game.Do("click UsableDropButton");
		Assert.True(Game.Shown("DropDialog"));
		Game.Do("click DropConfirmButton");

		Assert.Equal(new[] { 5005, 5003 }, Items());
		Assert.False(Game.Shown("DropDialog"));
		Assert.False(Game.Shown("UsableItemOptionsDialog"));
		// The save is written at once as a JSON array of ids.
		Assert.Equal("[5005,5003]", File.ReadAllText(save + "/InventoryData.json"));
		// With the dialogs closed, the repeated clicks do nothing and the inventory is unchanged.
		Game.Do("click UsableDropButton");
		Game.Do("click DropConfirmButton");
		Assert.Equal(new[] { 5005, 5003 }, Items());
	}

	[Fact]
	public void AChestWithItsKeyGivesFourRewardFramesToClaim()
	{
		Game.Launch();
		Game.Do("click AddChestButton");
		Use(Slot(5000));
		Game.Do("click OpenChestButton");
		// Without a key (5002) the chest is not opened and stays in the inventory.
		Assert.Equal(Game.Texts(TextKeys.NO_KEY), Game.Text("KeysAlertText"));
		Assert.Contains(5000, Items());

		Managers.Inventory.AddItem(5002);
		Use(Slot(5000));
		Game.Do("click OpenChestButton");
		// Opening uses up both the chest and the key, leaving the two starting items.
		Assert.Equal(new[] { 5005, 5005 }, Items());
		Assert.Equal(4, Game.All<RewardFrame>().Length);
		Assert.True(Game.Shown("RewardsCanvas"));
		Assert.False(Game.Find("MainCanvas").GetComponent<Canvas>().enabled);
		for (int i = 0; i < 4; i++) Game.Do("click RewardButton");
		// Each of the four reward clicks adds one item: 2 + 4 = 6.
		Assert.Equal(6, Items().Length);
		Game.Do("wait 1.1");
		Assert.False(Game.Shown("RewardsCanvas"));
		Assert.True(Game.Find("MainCanvas").GetComponent<Canvas>().enabled);

		while (Managers.Inventory.GetAllItems().Count < 14) Managers.Inventory.AddItem(5003);
		// After the loop fills to 14 items, the chest makes 15, deleting one 5003 brings it back
		// to 14 and the key makes 15 again, so every open slot is taken when the chest is tried.
		Managers.Inventory.AddItem(5000);
		Managers.Inventory.DeleteItemById(5003);
		Managers.Inventory.AddItem(5002);
		Use(Slot(5000));
		Game.Do("click OpenChestButton");
		// The full inventory refuses the chest with the space alert formatted with 2.
		Assert.Equal(string.Format(Game.Texts(TextKeys.CHEST_NEEDS_INVENTORY_SPACE), 2), Game.Text("InventoryAlertText"));
	}

	[Fact]
	public void APremiumChestNeedsThreeFreeSlots()
	{
		Game.Launch();
		Use(0);
		Game.Do("click OpenPremiumChestButton");
		// The premium chest is one of the starting 5005 items, and opening it leaves one.
		Assert.Equal(new[] { 5005 }, Items());
		Assert.Equal(4, Game.All<RewardFrame>().Length);
		for (int i = 0; i < 4; i++) Game.Do("click RewardButton");
		Game.Do("wait 1.1");

		while (Managers.Inventory.GetAllItems().Count < 13) Managers.Inventory.AddItem(5003);
		// With 13 items the premium chest is refused, its alert is formatted with 1, and the chest
		// stays.
		Use(0);
		Game.Do("click OpenPremiumChestButton");
		Assert.Equal(string.Format(Game.Texts(TextKeys.CHEST_NEEDS_INVENTORY_SPACE), 1), Game.Text("InventoryAlertText"));
		Assert.Contains(5005, Items());
	}

	[Fact]
	public void AMapSpendsFiveBlueCoinsToBuryAChest()
	{
		Game.Launch();
		Managers.Inventory.AddItem(5001);
		Use(2);
		Game.Do("click UseMapButton");

		Assert.DoesNotContain(5001, Items());
		// Using the map spends 5 blue coins, taking 8 down to 3, and buries a chest as a digging
		// spot of type MAP_ITEM.
		Assert.Equal(3, Resource("BLUE_COIN_RESOURCE"));
		Assert.Contains(Game.All<DiggingSpot>(), s => s.SpotType == "MAP_ITEM");
		Assert.Equal(Game.Texts(TextKeys.CHEST_SPAWNED), Game.Text("InventoryAlertText"));

		Managers.Inventory.AddItem(5001);
		Use(2);
		Game.Do("click UseMapButton");
		Assert.Contains(5001, Items());
		// With only 3 blue coins the second map is refused, the item is kept and the balance stays
		// at 3.
		Assert.Equal(3, Resource("BLUE_COIN_RESOURCE"));
		Assert.Equal(Game.Texts(TextKeys.NO_BLUE_COINS_RESOURCE), Game.Text("BlueCoinsAlertText"));
	}

	[Fact]
	public void ABlueprintBecomesItsFurnitureForItsWood()
	{
		Game.Launch();
		Managers.Inventory.AddItem(2005);
		Use(2);
		Assert.Equal("Red Bed Blueprint", Game.Text("BlueprintItemName"));
		Assert.Equal("Furniture05", Game.Find("BlueprintItemImage").GetComponent<Image>().sprite.name);
		// The wood cost is read from the dialog, so the balance check does not fix a price.
		int cost = int.Parse(Game.Text("BlueprintWoodCost"));
		Game.Do("click BlueprintConfirmButton");
		// Blueprint 2005 is replaced by furniture 1005 in the inventory.
		Assert.Equal(new[] { 5005, 5005, 1005 }, Items());
		Assert.Equal(432 - cost, Resource("WOOD_RESOURCE"));

		Managers.Resources.RemoveResources("WOOD_RESOURCE", Resource("WOOD_RESOURCE"));
		Managers.Inventory.AddItem(2005);
		// The new blueprint sits in slot 3 because 1005 now holds slot 2.
		Use(3);
		Game.Do("click BlueprintConfirmButton");
		Assert.Contains(2005, Items());
		Assert.Equal(Game.Texts(TextKeys.NO_WOOD_RESOURCE), Game.Text("WoodAlertText"));
	}

	[Fact]
	public void ConversionItemsTurnIntoTheirResource()
	{
		Game.Launch();
		// Each tuple holds the item id, the resource it turns into, the amount gained and the
		// alert text key. Every pass returns the inventory to the two starting items, so the next
		// item again lands in slot 2.
		foreach (var conversion in new[] { (5010, "BLUE_COIN_RESOURCE", 2, TextKeys.ACQUIRED_BLUE_COINS), (5011, "WOOD_RESOURCE", 24, TextKeys.ACQUIRED_WOOD_STICKS), (5013, "GEM_RESOURCE", 2, TextKeys.ACQUIRED_GEMS) })
		{
			int before = Resource(conversion.Item2);
			Managers.Inventory.AddItem(conversion.Item1);
			Use(2);
			Assert.Equal(Managers.Items.GetGameItem(conversion.Item1).Name, Game.Text("ConversionItemName"));
			Game.Do("click ConversionConfirmButton");
			Assert.Equal(before + conversion.Item3, Resource(conversion.Item2));
			Assert.Equal(string.Format(Game.Texts(conversion.Item4), conversion.Item3), Game.Text("InventoryAlertText"));
			Assert.Equal(new[] { 5005, 5005 }, Items());
		}
	}

	[Fact]
	public void ABaitStartsAFiveMinuteBoosterShownWithItsCountdown()
	{
		string save = Game.Launch();
		Managers.Inventory.AddItem(5006);
		Use(2);
		Game.Do("click UseInsectBaitButton");
		Assert.Equal(new[] { 5005, 5005 }, Items());
		Booster booster = Managers.Booster.GetActiveBoosters().Single();
		Assert.Equal(5006, booster.Id);
		Assert.Contains("5006", File.ReadAllText(save + "/BoostersData.json"));
		Game.Do("wait 2");
		// Five minutes less the two-second wait leaves 4 minutes and about 58 seconds, so only the
		// prefix is compared.
		Assert.StartsWith("00h 04m 5", Game.Text("BoosterCounter"));
		Managers.Inventory.AddItem(5007);
		Use(2);
		Game.Do("click UseFishBaitButton");

		Game.Launch(save);
		Assert.Equal(2, Managers.Booster.GetActiveBoosters().Count);
		// After the relaunch both saved boosters are restored, and their feedback icons appear in
		// the order the boosters were started.
		Assert.Equal(new[] { 5006, 5007 }.Select(id => UIManagers.Sprites.GetInventorySprite(id).name), Game.All<Image>().Where(i => i.name == "BoosterFeedback(Clone)").Select(i => i.sprite.name));
		Managers.Inventory.AddItem(5006);
		Use(2);
		Game.Do("click UseInsectBaitButton");

		// The first two end in the same tick, and both go in it.
		Managers.Booster.GetActiveBoosters()[0].BoosterTime = DateTime.Now;
		Managers.Booster.GetActiveBoosters()[1].BoosterTime = DateTime.Now;
		// Waits at most 1.1 seconds for the count to drop; the Single below then shows that both
		// expired boosters left together and only the third remains.
		Assert.True(Game.WaitUntil(() => Managers.Booster.GetActiveBoosters().Count < 3, 1.1f));
		Assert.Equal(5006, Managers.Booster.GetActiveBoosters().Single().Id);
		Game.Do("wait 0.1");
		// Only one counter is left on screen once the two are gone.
		Assert.Single(Game.All<Text>(), t => t.name == "BoosterCounter");
	}

	[Fact]
	public void RewardsGoToFramesOrStraightToTheBalances()
	{
		Game.Launch();
		Managers.Rewards.ClaimReward(Managers.Rewards.GetReward(RewardId.MEDIUM_COINS_REWARD));
		// Coin rewards go straight to the balance, 624 + 58 = 682, and open no reward frame.
		Assert.Equal(624 + 58, Resource("COIN_RESOURCE"));
		Assert.Empty(Game.All<RewardFrame>());
		Managers.Rewards.ClaimReward(Managers.Rewards.GetReward(RewardId.KEY_REWARD));
		Assert.Equal("Lucky Key", Game.Text("RewardItemName"));
		// 200 random draws check that every random reward id maps to an item reward.
		for (int i = 0; i < 200; i++)
			Assert.IsType<GameItemReward>(Managers.Rewards.GetReward(Managers.Rewards.GetRandomRewardId()));
	}

	[Fact]
	public void TheDailyChestCountsDownAndOnceDueGivesAChest()
	{
		string save = Game.Launch();
		Assert.StartsWith("23h 59m", Game.Text("DailyChestText"));
		Assert.False(Game.Shown("DailyChestClaimButton"));

		// Storing a due date one second ago makes the next launch show the chest as claimable.
		PlayerPrefs.SetString("DAILY_CHEST_DATE", DateTime.Now.AddSeconds(-1).ToString());
		Game.Launch(save);
		Assert.Equal("Claim!", Game.Text("DailyChestText"));
		Game.Do("click DailyChestClaimButton");
		Assert.Equal("Lucky Chest", Game.Text("RewardItemName"));
		Assert.False(Game.Shown("DailyChestClaimButton"));
		// Claiming moves the due date about 24 hours ahead.
		Assert.InRange((Convert.ToDateTime(PlayerPrefs.GetString("DAILY_CHEST_DATE")) - DateTime.Now).TotalHours, 23.9, 24);
		Game.Do("wait 0.2");
		Assert.StartsWith("23h 59m", Game.Text("DailyChestText"));
	}

	[Fact]
	public void TheDebugButtonsAddAChestAndGems()
	{
		Game.Launch();
		Game.Do("click AddChestButton");
		Game.Do("click AddGemsButton");
		Assert.Equal(5000, Managers.Inventory.GetLastItem().Id);
		// The gems button adds 1000 to the starting 50.
		Assert.Equal(1050, Resource("GEM_RESOURCE"));
	}
}
