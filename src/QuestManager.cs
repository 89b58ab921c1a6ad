/*
 * Holds the player's current quests. On a new day it draws a fresh set of three random quests and
 * saves them; otherwise it reloads them from CurrentQuestsData.json in the persistent data path.
 * PostStartup registers each quest type with the EventHandler, whose callbacks call UpdateQuest.
 * UpdateQuest advances each quest whose objective id matches the last inventory item and saves the
 * list after each change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(QuestGamePersistence))]
[RequireComponent(typeof(QuestLayoutMediator))]
[RequireComponent(typeof(EventHandler))]
[RequireComponent(typeof(QuestFactory))]
public class QuestManager : MonoBehaviour, IGameManager
{
  private List<Quest> _currentQuests = new List<Quest>();
  private EventHandler _eventHandler;
  private ISaveLoad<Quest> _questGamePersistence;
  private QuestFactory _questFactory;
  private string _fileName = "/CurrentQuestsData.json";
  private string _filePath;

  private const string LAST_SESSION_DATE = "LAST_SESSION_DATE";

  public ManagerStatus status { get; private set; }

  public void Startup()
  {
    status = ManagerStatus.Initializing;
    _questGamePersistence = GetComponent<QuestGamePersistence>();
    _questFactory = GetComponent<QuestFactory>();
    _eventHandler = GetComponent<EventHandler>();
    _questFactory.Startup();

    _filePath = Application.persistentDataPath + _fileName;

    // A missing LAST_SESSION_DATE key also counts as a new day.
    if (IsItANewDay())
    {
      GetDailyQuests();
      _questGamePersistence.Save(_filePath, _currentQuests);
      status = ManagerStatus.Started;
    }
    else
    {
      _currentQuests = _questGamePersistence.Load(_filePath);
    }

    status = ManagerStatus.Started;
  }

  public void PostStartup()
  {
    foreach (Quest quest in _currentQuests)
    {
      _eventHandler.SetupQuest(quest.QuestType);

      // This repeats the same date check Startup used, so three skull items are spawned for a dig
      // quest only when quests were freshly generated.
      if (quest.QuestType.Equals("DIG_ITEM") && IsItANewDay())
      {
        Managers.Environment.SpawnQuestItemInScene(GameItemId.SKULL, 3);
      }
    }

    status = ManagerStatus.Ready;
  }

  public List<Quest> GetQuests()
  {
    return _currentQuests;
  }

  public void UpdateQuest()
  {
    int gameItemId = Managers.Inventory.GetLastItem().Id;
    // Iterates a copy, because UpdateQuest(quest) assigns through the list indexer, and that would
    // invalidate a foreach over the list itself.
    foreach (Quest quest in _currentQuests.ToArray())
    {
      if (quest.ObjectiveId == gameItemId)
      {
        quest.CurrentObjectiveNumber += 1;
        UpdateQuest(quest);
        Messenger.Broadcast("QUEST_UPDATED");
      }
    }
  }

  public void UpdateQuest(Quest quest)
  {
    // FindIndex returns -1 when no current quest has this Id, and the indexing that follows then
    // throws.
    int index = _currentQuests.FindIndex(questOnList => questOnList.Id == quest.Id);
    _currentQuests[index] = quest;

    _questGamePersistence.Save(_filePath, _currentQuests);
  }

  public bool GetDailyQuests()
  {
    // Generate 3 quest
    for (int i = 0; i < 3; i++)
    {
      _currentQuests.Add(_questFactory.GetRandomQuest());
    }

    // This is a reference comparison, which works because GetRandomQuest returns catalogue
    // instances. Any duplicate discards all three draws and retries recursively.
    if (_currentQuests[0] == _currentQuests[1] ||
    _currentQuests[1] == _currentQuests[2] ||
     _currentQuests[2] == _currentQuests[0])
    {
      _currentQuests.Clear();
      return GetDailyQuests();
    }

    return true;
  }

  private bool IsItANewDay()
  {
    if (PlayerPrefs.HasKey(LAST_SESSION_DATE))
    {
      string lastSessionDate = PlayerPrefs.GetString(LAST_SESSION_DATE);

      // The comparison uses the current culture's short date format "d", so any differing string
      // counts as a new day, whether earlier or later.
      if (!lastSessionDate.Equals(System.DateTime.Now.ToString("d")))
      {
        return true;
      }

      return false;
    }

    return true;
  }
}
