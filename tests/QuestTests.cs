/*
 * Checks daily quests. Seeded launches fix which three quests are drawn, and Catch feeds catches
 * the way the rod and net do, as an inventory add followed by a Messenger broadcast. The tests
 * follow progress text, claim buttons, reward dialogs and the saved quest file across a relaunch,
 * and check that a claim waits for inventory room.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
	/// <summary>
	/// Ids below 4000 broadcast FISH_CAUGHT and the rest INSECT_CATCHED, so 3002 counts as a fish
	/// and 4001 as an insect.
	/// </summary>
	static void Catch(int id, int times)
	{
		for (int i = 0; i < times; i++)
		{
			Managers.Inventory.AddItem(id);
			Messenger.Broadcast(id < 4000 ? "FISH_CAUGHT" : "INSECT_CATCHED");
		}
	}

	[Fact]
	public void DailyQuestsMoveOnWithCatchesAndAreClaimedOnce()
	{
		// Seed 6 draws three distinct quests, the first of them a dig quest, and the same ids are
		// written to the current-quests file in the same order.
		string save = Game.Launch(seed: 6);
		Quest[] quests = Managers.Quests.GetQuests().ToArray();
		Assert.Equal(3, quests.Select(q => q.Id).Distinct().Count());
		Assert.Equal(quests.Select(q => q.Id), JsonHelper.FromJsonList<Quest>(File.ReadAllText(save + "/CurrentQuestsData.json")).Select(q => q.Id));
		Assert.Equal("DIG_ITEM", quests[0].QuestType);
		// The dig quest puts three quest-item spots into the scene, each holding item 5008.
		Assert.Equal(3, Game.All<DiggingSpot>().Count(s => s.SpotType == "QUEST_ITEM" && s.SpotContent.GetComponent<DigableItem>().DigableItemId == 5008));
		Assert.Equal(quests[2].Name, Game.Text("Quest3Name"));
		var reward = (GameItemReward)Managers.Rewards.GetReward(quests[2].RewardId);
		Assert.Equal(UIManagers.Sprites.GetInventorySprite(reward.AssociatedId), Game.Find("Quest3Reward").GetComponent<Image>().sprite);
		Assert.Equal("0/" + quests[2].ObjectiveNumber, Game.Text("Quest3Progress"));

		Catch(quests[2].ObjectiveId, 1);
		Assert.Equal("1/" + quests[2].ObjectiveNumber, Game.Text("Quest3Progress"));
		// Catching an id one above quest 2's objective leaves its progress at zero, so only the
		// exact id counts.
		Catch(quests[1].ObjectiveId + 1, 1);
		Assert.Equal("0/" + quests[1].ObjectiveNumber, Game.Text("Quest2Progress"));
		// The remaining catches complete quest 3, which swaps its progress text for a claim
		// button.
		Catch(quests[2].ObjectiveId, quests[2].ObjectiveNumber - 1);
		Assert.True(Game.Shown("Quest3ClaimButton"));
		Assert.False(Game.Shown("Quest3Progress"));
		Game.Do("click QuestsButton");
		Game.Do("click Quest3Button");
		Assert.Equal(quests[2].ObjectiveNumber + "/" + quests[2].ObjectiveNumber, Game.Text("HighlightedQuestText"));

		// Claiming shows the reward item's name, marks the quest finished and leaves the button
		// greyed and not interactable.
		Game.Do("click Quest3ClaimButton");
		Assert.Equal(Managers.Items.GetGameItem(reward.AssociatedId).Name, Game.Text("RewardItemName"));
		Assert.True(quests[2].Finished);
		Assert.False(Game.Find("Quest3ClaimButton").GetComponent<Button>().interactable);
		Assert.Equal(Color.gray, Game.Find("Quest3ClaimButton").GetComponent<Image>().color);
		Game.Do("click RewardButton");
		Game.Do("wait 1.1");
		Game.Do("click Quest3Button");
		Assert.Equal("Completed", Game.Text("HighlightedQuestText"));

		// A relaunch with a different seed keeps the saved quests, the finished flag, the disabled
		// button and the three quest-item spots.
		Game.Launch(save, 7);
		Assert.Equal(quests.Select(q => q.Id), Managers.Quests.GetQuests().Select(q => q.Id));
		Assert.True(Managers.Quests.GetQuests()[2].Finished);
		Assert.False(Game.Find("Quest3ClaimButton").GetComponent<Button>().interactable);
		Assert.Equal(3, Game.All<DiggingSpot>().Count(s => s.SpotType == "QUEST_ITEM"));
	}

	[Fact]
	public void AnItemRewardWaitsForRoomInTheInventory()
	{
		Game.Launch(seed: 6);
		Quest quest = Managers.Quests.GetQuests()[1];
		Catch(quest.ObjectiveId, quest.ObjectiveNumber);
		while (!Managers.Inventory.IsFull()) Managers.Inventory.AddItem(5003);

		Game.Do("click Quest2ClaimButton");
		Assert.Equal("You don't have enough space", Game.Text("WorldDialogText"));
		// The refusal leaves the quest unfinished, and after one slot is deleted the same claim
		// succeeds.
		Assert.False(quest.Finished);
		Game.Do("click WorldDialogCloseButton");

		Managers.Inventory.DeleteItem(0);
		Game.Do("click Quest2ClaimButton");
		Assert.True(quest.Finished);
	}
}
