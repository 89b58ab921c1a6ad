/*
 * Exercises the shop through its UI. Buy walks the four clicks from the shop button through a
 * panel and an offer to the confirmation. Each test then checks balances, inventory ids, the saved
 * shop state and the alert text shown when a purchase is refused. Expected sums start from the
 * launch balances of 624 coins and 50 gems. The last two tests drive the Appodeal ad API and the
 * Analytics event list, setting the loaded flags and reading the shown and event lists directly.
 */
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	static int[] Items() { return Managers.Inventory.GetAllItems().Select(i => i.Id).ToArray(); }
	static int Resource(string name) { return Managers.Resources.GetResource(name); }

	/// <summary>
	/// Opens the shop, then the given panel, then the given offer, and confirms, leaving the shop
	/// open so that follow-up clicks can reuse the same panel.
	/// </summary>
	static void Buy(string panelButton, string offerButton)
	{
		Game.Do("click ShopButton");
		Game.Do("click " + panelButton);
		Game.Do("click " + offerButton);
		Game.Do("click ConfirmBuyButton");
	}

	[Fact]
	public void TheShopOpensItsPanelsAndTheBackButtonReturns()
	{
		Game.Launch();
		Managers.Resources.AddResources("COIN_RESOURCE", 100000);
		Game.Do("click ShopButton");
		Assert.True(Game.Shown("ShopPanel"));
		// 624 + 100000 coins are shown as "99999", so the counter tops out there; gems, wood and
		// blue coins show the launch balances.
		Assert.Equal(new[] { "99999", "50", "432", "8" }, new[] { "CoinsQuantity", "GemsQuantity", "WoodQuantity", "BlueCoinsQuantity" }.Select(Game.Text));

		// Each panel opens from its button, and the back button closes it and hides itself.
		foreach (string panel in new[] { "DailyOffers", "LuckOffers", "BoosterOffers", "HouseOffers", "EnergyOffers", "ResourceOffers", "Selling" })
		{
			Game.Do("click " + panel + "Button");
			Assert.True(Game.Shown(panel + "Panel"));
			Game.Do("click ShopBackButton");
			Assert.False(Game.Shown(panel + "Panel"));
			Assert.False(Game.Shown("ShopBackButton"));
		}
		Game.Do("click ResourceOffersButton");
		// The wood sub-panel replaces the resource panel, and back goes up one level to the
		// resource panel rather than to the shop's main page.
		Game.Do("click WoodOffersButton");
		Assert.True(Game.Shown("WoodOffersPanel"));
		Assert.False(Game.Shown("ResourceOffersPanel"));
		Game.Do("click ShopBackButton");
		Assert.True(Game.Shown("ResourceOffersPanel"));
		Game.Do("click ShopCloseButton");
		Assert.False(Game.Shown("ShopPanel"));
	}

	[Fact]
	public void ADailyOfferIsBoughtOnceWithCoinsAndRefusedWithoutMoneyOrRoom()
	{
		string save = Game.Launch();
		Managers.Resources.AddResources("COIN_RESOURCE", 2000);
		// With 2000 added, the coin balance is 624 + 2000 = 2624. The two daily offers come from
		// id ranges 1000 to 1002 and 2000 to 2002.
		GameItemOffer first = Managers.Shop.DailyOffers["FIRST_DAILY_OFFER"], second = Managers.Shop.DailyOffers["SECOND_DAILY_OFFER"];
		Assert.InRange(first.Id, 1000, 1002);
		Assert.InRange(second.Id, 2000, 2002);
		// The shop state file holds just the two offer ids as a JSON array, for example
		// "[1001,2001]".
		Assert.Equal("[" + first.Id + "," + second.Id + "]", File.ReadAllText(save + "/ShopStateData.json"));

		Game.Do("click ShopButton");
		Game.Do("click DailyOffersButton");
		Assert.Equal(first.Name, Game.Text("FirstDailyOfferName"));
		Game.Do("click FirstDailyOfferBuyButton");
		Assert.Equal(string.Format(Game.Texts(TextKeys.BUY_ITEM), first.Name, first.BuyingPrice, "Coins"), Game.Text("ConfirmBuyText"));
		// Closing the confirmation buys nothing; only the second attempt is confirmed.
		Game.Do("click BuyConfirmationCloseButton");
		Game.Do("click FirstDailyOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		// The bought item is appended after the two starter items.
		Assert.Equal(new[] { 5005, 5005, first.GameItemAssociatedId }, Items());
		Assert.Equal(2624 - first.BuyingPrice, Resource("COIN_RESOURCE"));

		while (!Managers.Inventory.IsFull()) Managers.Inventory.AddItem(5003);
		Game.Do("click SecondDailyOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		Assert.Equal(Game.Texts(TextKeys.NEED_INVENTORY_SPACE), Game.Text("ShopAlertText"));
		Assert.Equal(2624 - first.BuyingPrice, Resource("COIN_RESOURCE"));

		Managers.Inventory.DeleteItem(0);
		// Removing the whole coin balance leaves zero, so the next attempt fails on coins instead.
		Managers.Resources.RemoveResources("COIN_RESOURCE", Resource("COIN_RESOURCE"));
		Game.Do("click SecondDailyOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		Assert.Equal(Game.Texts(TextKeys.NO_COINS_RESOURCE), Game.Text("ShopAlertText"));
		Assert.DoesNotContain(second.GameItemAssociatedId, Items());

		// A last-session date in the past makes the relaunch a new day, so a different pair is
		// drawn, and the file is rewritten with it.
		PlayerPrefs.SetString("LAST_SESSION_DATE", "01/01/2000");
		Game.Launch(save, 2);
		int[] drawn = Managers.Shop.DailyOffers.Values.Select(o => o.Id).ToArray();
		Assert.NotEqual(new[] { first.Id, second.Id }, drawn);
		Assert.Equal("[" + string.Join(",", drawn) + "]", File.ReadAllText(save + "/ShopStateData.json"));
	}

	[Fact]
	public void LuckOffersSellThePremiumChestAndTheKeyForGems()
	{
		Game.Launch();
		// 50 + 10 = 60 gems; the chest costs 40 and the key 12, leaving 8, too few for a second
		// key.
		Managers.Resources.AddResources("GEM_RESOURCE", 10);
		Buy("LuckOffersButton", "PremiumChestOfferBuyButton");
		Game.Do("click KeyOfferBuyButton");
		Assert.Equal(string.Format(Game.Texts(TextKeys.BUY_ITEM), "Lucky Key", 12, "Gems"), Game.Text("ConfirmBuyText"));
		Game.Do("click ConfirmBuyButton");
		// The two purchases append 5005 and 5002 after the starter pair.
		Assert.Equal(new[] { 5005, 5005, 5005, 5002 }, Items());
		Assert.Equal(60 - 40 - 12, Resource("GEM_RESOURCE"));

		Game.Do("click KeyOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		Assert.Equal(Game.Texts(TextKeys.NO_GEMS_RESOURCE), Game.Text("ShopAlertText"));
	}

	[Fact]
	public void TheBoosterOfferAddsAnInventorySlotUpToTwentyOne()
	{
		Game.Launch();
		Managers.Resources.AddResources("GEM_RESOURCE", 1000);
		// Each slot costs 100 gems: 1050 - 100 = 950, with 15 slots becoming 16. The new slot,
		// index 15, shows the empty-slot sprite.
		Buy("BoosterOffersButton", "InventorySlotOfferBuyButton");
		Assert.Equal(16, Managers.Player.GetInventorySlots());
		Assert.Equal(950, Resource("GEM_RESOURCE"));
		Assert.Equal("EmptySlotTemplate", Game.Find("InventorySlot15").GetComponent<Image>().sprite.name);

		// Five more purchases reach 21 slots, after which the offer is dimmed to half alpha and a
		// further click only shows the capacity alert.
		for (int i = 0; i < 5; i++) { Game.Do("click InventorySlotOfferBuyButton"); Game.Do("click ConfirmBuyButton"); }
		Assert.Equal(21, Managers.Player.GetInventorySlots());
		Assert.Equal(0.5f, Game.Find("InventorySlotOffer").GetComponent<CanvasGroup>().alpha);
		Game.Do("click InventorySlotOfferBuyButton");
		Assert.Equal(Game.Texts(TextKeys.MAX_INVENTORY_CAPACITY), Game.Text("ShopAlertText"));
		Assert.Equal(21, Managers.Player.GetInventorySlots());
	}

	[Fact]
	public void TheHouseOfferGrowsTheHouseUpToAWidthOfTen()
	{
		Game.Launch();
		Managers.Resources.AddResources("COIN_RESOURCE", 20000);
		Game.Do("click ShopButton");
		Game.Do("click HouseOffersButton");
		// The house offers appear in this order, so "HouseOfferBuyButton 5" below picks the fifth,
		// the house upgrade.
		Assert.Equal(new[] { "Wooden Floor", "Plain Wallpaper", "Stone Floor", "Striped Wallpaper", "House Upgrade" }, Game.All<Text>().Where(t => t.name == "HouseOfferName").Select(t => t.text));
		Game.Do("click HouseOfferBuyButton 5");
		Game.Do("click ConfirmBuyButton");
		// One upgrade gives an 8 by 8 house, with the floor scaled by 8 / 10 = 0.8 and the right
		// wall at x = 8 / 2 = 4.
		Assert.Equal(new Vector2(8, 8), Managers.Player.GetHouseSize());
		Assert.Equal(new Vector3(0.8f, 1, 0.8f), Game.Find("Floor").transform.localScale);
		Assert.Equal(new Vector3(4, 0, 0), Game.Find("WallRight").transform.localPosition);

		// The short wait lets the house offers be rebuilt before the same button is clicked again.
		Game.Do("wait 0.1");
		Game.Do("click HouseOfferBuyButton 5");
		Game.Do("click ConfirmBuyButton");
		Assert.Equal(new Vector2(10, 10), Managers.Player.GetHouseSize());
		// Two upgrades at 5200 each: 624 + 20000 - 10400 = 10224 coins, with the house at its 10
		// by 10 limit.
		Assert.Equal(624 + 20000 - 2 * 5200, Resource("COIN_RESOURCE"));
		Game.Do("wait 0.1");
		// The rebuilt upgrade offer, the last clone, is dimmed, and a further click shows
		// MAX_HOUSE_LEVEL.
		Assert.Equal(0.5f, Game.All<CanvasGroup>().Last(g => g.name == "HouseOffer(Clone)").alpha);
		Game.Do("click HouseOfferBuyButton 5");
		Assert.Equal(Game.Texts(TextKeys.MAX_HOUSE_LEVEL), Game.Text("ShopAlertText"));
	}

	[Fact]
	public void EnergyOffersRefillAndRaiseTheLimitUpToFiveTotems()
	{
		Game.Launch();
		Managers.Resources.AddResources("GEM_RESOURCE", 1000);
		// One unit is spent first so that the refill has something to restore.
		Managers.Energy.UseEnergy();
		Buy("EnergyOffersButton", "RefillEnergyOfferBuyButton");
		Assert.Equal("25/25", Game.Text("EnergyBarText"));
		Game.Do("click TotemOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		// A totem raises the limit by five, 25 becoming 30, without filling it.
		Assert.Equal("25/30", Game.Text("EnergyBarText"));
		for (int i = 0; i < 4; i++) { Game.Do("click TotemOfferBuyButton"); Game.Do("click ConfirmBuyButton"); }
		Assert.Equal(5, Managers.Player.GetEnergyTotems());
		Assert.Equal(0.5f, Game.Find("TotemOffer").GetComponent<CanvasGroup>().alpha);
		Game.Do("click TotemOfferBuyButton");
		Assert.Equal(Game.Texts(TextKeys.MAX_ENERGY_CAPACITY), Game.Text("ShopAlertText"));
		// Gems are 50 + 1000 = 1050, less 20 for the refill and 5 × 100 for the totems.
		Assert.Equal(1050 - 20 - 500, Resource("GEM_RESOURCE"));
	}

	[Fact]
	public void ResourceOffersSitInTheirSubPanelsAndCostGems()
	{
		Game.Launch();
		Game.Do("click ShopButton");
		Game.Do("click ResourceOffersButton");
		Game.Do("click CoinOffersButton");
		// The coin sub-panel lists offers of 260 and 624 coins, and the wood and blue-coin
		// sub-panels hold two offers each.
		Assert.Equal(new[] { "260", "624" }, Game.Find("CoinsOfferContent").GetComponentsInChildren<Text>().Where(t => t.name == "ResourceOfferQuantity").Select(t => t.text));
		Assert.Equal(2, Game.Find("WoodOfferContent").transform.childCount);
		Assert.Equal(2, Game.Find("BlueCoinsOfferContent").transform.childCount);
		Game.Do("click ResourceOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		// The first coin offer gives 260 coins for 20 gems, 50 becoming 30.
		Assert.Equal(624 + 260, Resource("COIN_RESOURCE"));
		Assert.Equal(30, Resource("GEM_RESOURCE"));

		// Removing the last 30 gems makes the same offer fail with the gems alert and leaves coins
		// unchanged.
		Managers.Resources.RemoveResources("GEM_RESOURCE", 30);
		Game.Do("click ResourceOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		Assert.Equal(Game.Texts(TextKeys.NO_GEMS_RESOURCE), Game.Text("GemsAlertText"));
		Assert.Equal(624 + 260, Resource("COIN_RESOURCE"));
	}

	[Fact]
	public void SellingAnItemPaysItsPriceAndRedrawsThePanel()
	{
		Game.Launch();
		// The added item lands in the third sell slot, index 2, after the starter pair.
		Managers.Inventory.AddItem(5013);
		Game.Do("click ShopButton");
		Game.Do("click SellingButton");
		Assert.Equal("Misc13", Game.Find("SellSlot2Item").GetComponent<Image>().sprite.name);
		Game.Do("click SellSlot2");
		// It sells for 15 coins, so the balance becomes 624 + 15, and the redrawn slot image has
		// zero alpha.
		Assert.Equal(string.Format(Game.Texts(TextKeys.SELL_ITEM), "Unpolished Ruby", 15), Game.Text("ConfirmSellText"));
		Game.Do("click ConfirmSellButton");
		Assert.Equal(new[] { 5005, 5005 }, Items());
		Assert.Equal(624 + 15, Resource("COIN_RESOURCE"));
		Assert.Equal(0f, Game.Find("SellSlot2Item").GetComponent<Image>().color.a);
	}

	[Fact]
	public void TheRewardedVideoGivesSevenGemsOnlyWhenAnAdIsThere()
	{
		Game.Launch();
		Game.Do("click ShopButton");
		Game.Do("click GemsAdButton");
		// Without a loaded rewarded video the click fails, logs TRIED_AD and pays nothing.
		Assert.Equal(Game.Texts(TextKeys.SOMETHING_WENT_WRONG), Game.Text("ShopAlertText"));
		Assert.Equal("TRIED_AD", Analytics.events.Last().Key);
		Assert.Equal(50, Resource("GEM_RESOURCE"));

		// Once the stub reports the video as loaded, the click pays 7 gems, 50 becoming 57, and
		// logs AD_WATCHED.
		Appodeal.SetLoaded(Appodeal.REWARDED_VIDEO, true);
		Game.Do("click GemsAdButton");
		Assert.Equal(57, Resource("GEM_RESOURCE"));
		Assert.Equal(string.Format(Game.Texts(TextKeys.OBTAINED_GEMS), 7), Game.Text("ShopAlertText"));
		Assert.Equal("AD_WATCHED", Analytics.events.Last().Key);
	}

	[Fact]
	public void AtMostTwoInterstitialsAreShownTheFirstAfterFourMinutes()
	{
		Game.Launch();
		Appodeal.SetLoaded(Appodeal.INTERSTITIAL, true);
		Game.Do("click MenuButton");
		Game.Do("click MenuCloseButton");
		// An interstitial is loaded, but closing the menu in the first minutes shows nothing.
		Assert.Empty(Appodeal.shown);

		// After 240 seconds closing the menu shows one, and an immediate second close shows no
		// more.
		Game.Do("wait 240");
		Game.Do("click MenuButton");
		Game.Do("click MenuCloseButton");
		Assert.Single(Appodeal.shown);
		Game.Do("click MenuButton");
		Game.Do("click MenuCloseButton");
		Assert.Single(Appodeal.shown);

		// Another 300 seconds alone is not enough; the loaded flag has to be set again before the
		// second one shows.
		Game.Do("wait 300");
		Game.Do("click MenuButton");
		Game.Do("click MenuCloseButton");
		Assert.Single(Appodeal.shown);
		Appodeal.SetLoaded(Appodeal.INTERSTITIAL, true);
		Game.Do("click MenuButton");
		Game.Do("click MenuCloseButton");
		Assert.Equal(2, Appodeal.shown.Count);

		// With two shown, a third chance is not taken even with a loaded ad.
		Game.Do("wait 300");
		Appodeal.SetLoaded(Appodeal.INTERSTITIAL, true);
		Game.Do("click MenuButton");
		Assert.Equal(2, Appodeal.shown.Count);
	}
}
