/*
 * Checks the game's screens and services from outside: tutorial paging, Spanish chosen from the
 * system language, the launch count for the rate dialog, the exit dialog and its analytics report,
 * head messages, the world dialog, sound keys and the order of analytics events. Tests that change
 * process-wide state, such as environment variables or Application.quitting, restore it before
 * they end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class InterfaceTests
{
	[Fact]
	public void TheTutorialPagesThroughItsNinePages()
	{
		Game.Launch();
		Assert.True(Game.Shown("TutorialCanvas"));
		// The first page names an activity instead of showing TutorialText, and has no left
		// button.
		Assert.Equal(TutorialTexts.Activities[0], Game.Text("TutorialActivityName"));
		Assert.False(Game.Shown("TutorialLeftButton"));
		for (int page = 1; page < 9; page++)
		{
			Game.Do("click TutorialRightButton");
			Assert.Equal(TutorialTexts.Texts[page], Game.Text("TutorialText"));
			// Images are numbered from 1, so page index 1 shows Tutorial2 and the last index, 8,
			// shows Tutorial9.
			Assert.Equal("Tutorial" + (page + 1), Game.Find("TutorialImage").GetComponent<UnityEngine.UI.Image>().sprite.name);
		}
		Assert.False(Game.Shown("TutorialRightButton"));
		Game.Do("click TutorialLeftButton");
		// Stepping left from the last page lands on index 7.
		Assert.Equal(TutorialTexts.Activities[7], Game.Text("TutorialActivityName"));
		Assert.True(Game.Shown("TutorialRightButton"));
		Game.Do("click TutorialCloseButton");
		Assert.False(Game.Shown("TutorialCanvas"));
	}

	[Fact]
	public void ASpanishSystemLanguagePlaysTheGameInSpanish()
	{
		// Both variables are saved so the finally block can restore them even when an assertion
		// fails; LANGUAGE is cleared so that LANG alone selects the language.
		string lang = Environment.GetEnvironmentVariable("LANG"), language = Environment.GetEnvironmentVariable("LANGUAGE");
		Environment.SetEnvironmentVariable("LANG", "es_ES.UTF-8");
		Environment.SetEnvironmentVariable("LANGUAGE", null);
		try
		{
			string save = Game.Launch(seed: 6);
			Assert.True(Managers.Language.IsSpanish);
			Assert.Equal("¡Comienza tu aventura abriendo los cofres de tu inventario!", Game.Text("InventoryAlertText"));
			Assert.Equal("Cofre Mágico de la Suerte", Managers.Items.GetGameItem(5005).Name);
			Assert.Equal("Llave de la Suerte", Managers.Shop.LuckyOffers["KEY_LUCK_OFFER"].Name);
			Assert.StartsWith("Excava", Managers.Quests.GetQuests()[0].Name);
			// The expected text comes from SpanishTexts.json itself, so the check follows edits to
			// that file.
			Assert.Equal(JsonHelper.FromJsonList<GameText>(System.IO.File.ReadAllText(Application.dataPath + "/SpanishTexts.json")).First(t => t.Key == TextKeys.NO_KEY).Value, Game.Texts(TextKeys.NO_KEY));
			Assert.Equal("Principal", Game.Text("MenuMainTabLabel"));
			Assert.Equal("Salir", Game.Text("ExitButtonLabel"));
			Assert.Equal("Tirar", Game.Text("DropConfirmButtonLabel"));

			Quest quest = Managers.Quests.GetQuests()[2];
			// Each objective item is added and announced with INSECT_CATCHED, which brings the
			// third quest to completion before it is claimed.
			for (int i = 0; i < quest.ObjectiveNumber; i++) { Managers.Inventory.AddItem(quest.ObjectiveId); Messenger.Broadcast("INSECT_CATCHED"); }
			Game.Do("click Quest3ClaimButton");
			Game.Do("click RewardButton");
			Game.Do("wait 1.1");
			Game.Do("click QuestsButton");
			Game.Do("click Quest3Button");
			Assert.Equal("Completada", Game.Text("HighlightedQuestText"));

			// A due date one second in the past makes the daily chest claimable on the next
			// launch.
			PlayerPrefs.SetString("DAILY_CHEST_DATE", DateTime.Now.AddSeconds(-1).ToString());
			Game.Launch(save);
			Assert.Equal("¡Reclamar!", Game.Text("DailyChestText"));
		}
		finally
		{
			Environment.SetEnvironmentVariable("LANG", lang);
			Environment.SetEnvironmentVariable("LANGUAGE", language);
		}
	}

	[Fact]
	public void TheRateDialogOpensOnTheThirdLaunchOnly()
	{
		string save = Game.Launch();
		Assert.False(Game.Shown("RateDialogPanel"));
		Game.Launch(save);
		Assert.False(Game.Shown("RateDialogPanel"));
		Game.Launch(save);
		// The dialog appears on the third launch of the same save and, once closed, stays away on
		// the fourth.
		Assert.True(Game.Shown("RateDialogPanel"));
		Game.Do("click RateButton");
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURLs.Last());
		Game.Do("click RateCloseButton");
		Assert.False(Game.Shown("RateDialogPanel"));
		Game.Launch(save);
		Assert.False(Game.Shown("RateDialogPanel"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogWhoseExitButtonReportsAndQuits()
	{
		Game.Launch();
		bool quit = false;
		Action onQuit = () => quit = true;
		// The handler records that quitting fired and is detached after the exit click so it does
		// not stay on the shared Application event.
		Application.quitting += onQuit;
		Game.Do("key escape");
		Game.Do("click ExitCancelButton");
		Assert.False(Game.Shown("ExitDialogPanel"));
		Game.Do("key escape");
		Game.Do("click ExitButton");
		Application.quitting -= onQuit;

		Assert.True(quit);
		IDictionary<string, object> ended = Analytics.events.Last(e => e.Key == "GAME_ENDED").Value;
		Assert.Equal(new[] { 5005, 5005 }, ((List<GameItem>)ended["INVENTORY"]).Select(i => i.Id));
		// The report carries the starting balances also checked in InventoryTests: 624 coins, 432
		// wood, 50 gems and 8 blue coins.
		Assert.Equal(new object[] { 624, 432, 50, 8 }, new[] { "COINS", "WOOD", "GEMS", "BLUE_COINS" }.Select(k => ended[k]));
	}

	[Fact]
	public void HeadMessagesStackAndFadeAndTheWorldDialogHidesTheMainCanvas()
	{
		Game.Launch();
		Managers.HeadFeedback.ShowMessage("first");
		Managers.HeadFeedback.ShowMessage("Wood", 3);
		Transform canvas = Game.Find("FeedbackCanvas").transform;
		// A message with an amount reads as a plus sign, the amount, a space and the name; the
		// older message sits higher, at y 200 against 100.
		Assert.Equal(new[] { "first", "+3 Wood" }, Game.Messages());
		Assert.Equal(new[] { 200f, 100f }, new[] { canvas.GetChild(0).localPosition.y, canvas.GetChild(1).localPosition.y });
		Game.Do("wait 2.5");
		// At 2.5 seconds the text is partly faded, and by 3.2 seconds every message is gone.
		Assert.InRange(canvas.GetChild(0).GetComponent<UnityEngine.UI.Text>().color.a, 0.3f, 0.7f);
		Game.Do("wait 0.7");
		Assert.Empty(Game.Messages());

		UIManagers.Dialog.ShowMessage("hello");
		// The world dialog hides the main canvas while it is open, and closing the dialog enables
		// the canvas again.
		Assert.False(Game.Find("MainCanvas").GetComponent<Canvas>().enabled);
		Assert.Equal("hello", Game.Text("WorldDialogText"));
		Game.Do("click WorldDialogCloseButton");
		Assert.True(Game.Find("MainCanvas").GetComponent<Canvas>().enabled);
		Assert.False(Game.Shown("WorldDialogBackground"));
	}

	[Fact]
	public void EverySoundKeyReachesItsClip()
	{
		Game.Launch();
		AudioSource[] sources = Game.Find("Managers").GetComponents<AudioSource>();
		Assert.Contains(sources, s => s.isPlaying && s.clip.name == GameMusic.MAIN_MUSIC);
		// Every constant string on GameSound is played in turn; Single requires exactly one
		// non-looping source, and the last clip it played must carry the key as its name.
		foreach (FieldInfo key in typeof(GameSound).GetFields().Where(f => f.IsLiteral))
		{
			Managers.Audio.PlaySound((string)key.GetValue(null));
			Assert.Equal(key.GetValue(null), sources.Single(s => !s.loop).played.Last().name);
		}
	}

	[Fact]
	public void AnalyticsRecordTheStartTheToolsAndThePurchases()
	{
		Game.Launch();
		IDictionary<string, object> start = Analytics.events.First().Value;
		Assert.Equal("GAME_START", Analytics.events.First().Key);
		Assert.True(start.ContainsKey("INVENTORY") && start.ContainsKey("COINS") && start.ContainsKey("BLUE_COINS"));
		// The character is placed at (60, 0, 50) before the tools are tried, and each tool is
		// equipped, used and given a second before the next.
		Game.Character.position = new Vector3(60, 0, 50);
		foreach (string tool in new[] { "AxeButton", "FishingRodButton", "InsectNetButton", "ShovelButton" })
		{
			Game.Equip(tool);
			Game.Do("click ActionButton");
			Game.Do("wait 1");
		}
		Game.Do("click ShopButton");
		Game.Do("click LuckOffersButton");
		Game.Do("click KeyOfferBuyButton");
		Game.Do("click ConfirmBuyButton");
		string[] names = Analytics.events.Select(e => e.Key).ToArray();
		// After GAME_START the remaining names must match exactly and in order, so any other event
		// logged during these steps fails the test.
		Assert.Equal(new[] { "USED_AXE", "USED_FISHING_ROD", "USED_INSECT_NET", "USED_SHOVEL", "BUYED_GAME_ITEM" }, names.Skip(1));
	}
}
