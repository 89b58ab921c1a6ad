/*
 * Drives a three-quest panel. SetQuests subscribes to QUEST_UPDATED, fills in names and reward
 * icons, wires the claim buttons and draws progress; UpdateQuests then redraws progress on every
 * update message. Each quest row shows a slider and count until its objective is reached, then a
 * claim button. Claiming grants the reward, marks the quest finished and saves it through the
 * quest manager. A separate highlighted slider mirrors whichever row HighlightQuest last picked.
 * The code indexes quests 0 to 2, so the manager's list must hold at least three.
 */
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using UnityEngine;
using UnityEngine.UI;

public class QuestLayoutMediator : MonoBehaviour
{

    [SerializeField]
    private Text FirstQuestName;

    [SerializeField]
    private Text SecondQuestName;

    [SerializeField]
    private Text ThirdQuestName;

    [SerializeField]
    private Slider HighlightedQuestSlider;

    [SerializeField]
    private Slider FirstQuestSlider;

    [SerializeField]
    private Slider SecondQuestSlider;

    [SerializeField]
    private Slider ThirdQuestSlider;

    [SerializeField]
    private Text HighlightedQuestSliderText;

    [SerializeField]
    private Text FirstQuestSliderText;

    [SerializeField]
    private Text SecondQuestSliderText;

    [SerializeField]
    private Text ThirdQuestSliderText;

    [SerializeField]
    private Image FirstQuestImage;

    [SerializeField]
    private Image SecondQuestImage;

    [SerializeField]
    private Image ThirdQuestImage;

    [SerializeField]
    private Button FirstQuestClaimButton;

    [SerializeField]
    private Button SecondQuestClaimButton;

    [SerializeField]
    private Button ThirdQuestClaimButton;

    /// <summary>
    /// Reloaded on every update, so it holds the manager's latest quests. The claim listeners read
    /// it at click time.
    /// </summary>
    private List<Quest> _quests;

    private int _highlightedQuest;

    public void SetQuests()
    {
        Messenger.AddListener("QUEST_UPDATED", UpdateQuests);

        _quests = Managers.Quests.GetQuests();

        FirstQuestName.text = _quests[0].Name;
        SecondQuestName.text = _quests[1].Name;
        ThirdQuestName.text = _quests[2].Name;

        FirstQuestImage.sprite = GetQuestRewardSprite(_quests[0]);
        SecondQuestImage.sprite = GetQuestRewardSprite(_quests[1]);
        ThirdQuestImage.sprite = GetQuestRewardSprite(_quests[2]);

        SetQuestRewards();

        // Order matters here: UpdateQuests reveals claim buttons for reached objectives, then
        // DisableFinishedQuests greys out the ones already claimed, which stay visible.
        UpdateQuests();
        DisableFinishedQuests();
    }


    public void UpdateQuests()
    {
        _quests = Managers.Quests.GetQuests();

        // Progress is current over target as floats: 3 of 10 gives 0.3 and the text "3/10".
        FirstQuestSlider.value = ((float) _quests[0].CurrentObjectiveNumber / (float) _quests[0].ObjectiveNumber);
        SecondQuestSlider.value = ((float) _quests[1].CurrentObjectiveNumber / (float) _quests[1].ObjectiveNumber);
        ThirdQuestSlider.value = ((float) _quests[2].CurrentObjectiveNumber / (float) _quests[2].ObjectiveNumber);

        FirstQuestSliderText.text = _quests[0].CurrentObjectiveNumber + "/" + _quests[0].ObjectiveNumber;
        SecondQuestSliderText.text = _quests[1].CurrentObjectiveNumber + "/" + _quests[1].ObjectiveNumber;
        ThirdQuestSliderText.text = _quests[2].CurrentObjectiveNumber + "/" + _quests[2].ObjectiveNumber;

        // _highlightedQuest starts at 0, so the first quest is highlighted until HighlightQuest is
        // called.
        UpdateHighlightedQuest(_quests[_highlightedQuest]);

        CheckForQuestCompleted();
    }

    /// <summary>
    /// questNumber is an index into the quest list, so it must be 0 to 2. SetQuests must have run
    /// first to load the list.
    /// </summary>
    public void HighlightQuest(int questNumber)
    {
        _highlightedQuest = questNumber;

        UpdateHighlightedQuest(_quests[questNumber]);

        Managers.Audio.PlaySound("GUI_POP");
    }

    private void UpdateHighlightedQuest(Quest quest)
    {
        // A reached but unclaimed quest is drawn full, with the count capped at the target: 12 of
        // 10 shows "10/10".
        if (!quest.Finished && quest.CurrentObjectiveNumber >= quest.ObjectiveNumber)
        {
            HighlightedQuestSlider.value = 1;
            HighlightedQuestSliderText.text = quest.ObjectiveNumber + "/" + quest.ObjectiveNumber;
        } 
        else if (quest.Finished)
        {
            HighlightedQuestSlider.value = 1;

            if (Managers.Language.IsSpanish)
                HighlightedQuestSliderText.text = "Completada";
            else
                HighlightedQuestSliderText.text = "Completed";
        }
        else
        {
            HighlightedQuestSlider.value = (float)quest.CurrentObjectiveNumber / (float)quest.ObjectiveNumber;
            HighlightedQuestSliderText.text = quest.CurrentObjectiveNumber + "/" + quest.ObjectiveNumber;
        }
    }

    private void CheckForQuestCompleted()
    {
        // These checks only ever show buttons; nothing here hides a claim button again.
        if(_quests[0].CurrentObjectiveNumber >= _quests[0].ObjectiveNumber)
        {
            FirstQuestClaimButton.gameObject.SetActive(true);
            FirstQuestSliderText.gameObject.SetActive(false);
        }
        if (_quests[1].CurrentObjectiveNumber >= _quests[1].ObjectiveNumber)
        {
            SecondQuestClaimButton.gameObject.SetActive(true);
            SecondQuestSliderText.gameObject.SetActive(false);
        }
        if (_quests[2].CurrentObjectiveNumber >= _quests[2].ObjectiveNumber)
        {
            ThirdQuestClaimButton.gameObject.SetActive(true);
            ThirdQuestSliderText.gameObject.SetActive(false);
        }
    }

    private void SetQuestRewards()
    {
        // The lambdas index _quests when clicked, not when added, so they act on the list reloaded
        // by the latest UpdateQuests.
        FirstQuestClaimButton.onClick.AddListener(() => { ClaimReward(_quests[0], FirstQuestClaimButton); });
        SecondQuestClaimButton.onClick.AddListener(() => { ClaimReward(_quests[1], SecondQuestClaimButton); });
        ThirdQuestClaimButton.onClick.AddListener(() => { ClaimReward(_quests[2], ThirdQuestClaimButton); });
    }

    private void ClaimReward(Quest quest, Button button)
    {
        Reward reward = Managers.Rewards.GetReward(quest.RewardId);

        // Item rewards need free inventory space; without it, the quest stays open and a message
        // is shown. Resource rewards are always granted.
        if (reward.RewardType.Equals("GAME_ITEM") && !Managers.Inventory.IsFull())
        {
            Managers.Rewards.ClaimReward(reward);
            quest.Finished = true;
            Managers.Quests.UpdateQuest(quest);
            DisableClaimButton(button);
        }
        else if (reward.RewardType.Equals("GAME_ITEM"))
        {
            UIManagers.Dialog.ShowMessage("You don't have enough space");
        }
        else if (reward.RewardType.Equals("RESOURCE"))
        {
            Managers.Rewards.ClaimReward(reward);
            quest.Finished = true;
            Managers.Quests.UpdateQuest(quest);
            DisableClaimButton(button);
        }
        else
        {
            Debug.Log("Ha fallado el GetReward en el layoutMediator");
        }
    }

    private void DisableClaimButton(Button button)
    {
        // The listener is removed as well as the button being disabled, so the reward cannot be
        // claimed twice from this row.
        button.onClick.RemoveAllListeners();
        button.image.color = Color.gray;
        button.interactable = false;
    }

    private Sprite GetQuestRewardSprite(Quest quest)
    {
        // Item rewards use the inventory sprite of the item they grant. Resource rewards use a
        // quest sprite keyed by the reward id. Any other type gets a null sprite.
        Reward reward = Managers.Rewards.GetReward(quest.RewardId);

        if (reward.RewardType.Equals("GAME_ITEM"))
        {
            GameItemReward gameItemReward = (reward as GameItemReward);
            return UIManagers.Sprites.GetInventorySprite(gameItemReward.AssociatedId);
        }
        if (reward.RewardType.Equals("RESOURCE"))
        {
            ResourceReward resourceReward = (reward as ResourceReward);
            return UIManagers.Sprites.GetQuestRewardSprite(resourceReward.Id);
        }

        Debug.Log("Fallo al coger el sprite del reward");
        return null;
    }

    private void DisableFinishedQuests()
    {
        if(_quests[0].Finished)
        {
            DisableClaimButton(FirstQuestClaimButton);
        }

        if (_quests[1].Finished)
        {
            DisableClaimButton(SecondQuestClaimButton);
        }

        if (_quests[2].Finished)
        {
            DisableClaimButton(ThirdQuestClaimButton);
        }
    }

    void OnDestroy()
    {
        Messenger.RemoveListener("QUEST_UPDATED", UpdateQuests);
    }

}
