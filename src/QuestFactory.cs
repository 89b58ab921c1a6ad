/*
 * Loads the quest catalogue from a JSON text asset, Spanish or default according to the language
 * manager, and hands out quests by id or at random. Startup must run before either lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestFactory : MonoBehaviour, IGameFactory
{
  public ManagerStatus status { get; private set; }
  [SerializeField]
  private TextAsset JsonData;
  [SerializeField]
  private TextAsset SpanishJsonData;
  private List<Quest> _allQuests = new List<Quest>();

  public void Startup()
  {
    string data = Managers.Language.IsSpanish ? SpanishJsonData.text : JsonData.text;
    _allQuests = JsonHelper.FromJsonList<Quest>(data);
  }

  public Quest GetQuest(int gameItemId)
  {
    foreach (Quest quest in _allQuests)
    {
      if (quest.Id == gameItemId)
      {
        return quest;
      }
    }

    return null;
  }

  public Quest GetRandomQuest()
  {
    // The upper bound is exclusive, so every index is valid; an empty catalogue would make the
    // indexing throw.
    int randomNumber = Random.Range(0, _allQuests.Count);
    Quest quest = _allQuests[randomNumber];
    // The catalogue instance itself is returned and changed, so drawing the same quest twice
    // yields the same object, and the second draw overwrites its RewardId.
    quest.RewardId = Managers.Rewards.GetRandomRewardId();

    return quest;
  }
}
