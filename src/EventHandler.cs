/*
 * Subscribes quest-progress callbacks to Messenger events chosen by quest type, and unsubscribes
 * every one of them when this component is destroyed. The dictionary keeps each event name with
 * the exact delegate that was added, which is what OnDestroy needs to remove it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EventHandler : MonoBehaviour
{
  private Dictionary<string, Action> _allListeners =
       new Dictionary<string, Action>();

  void OnDestroy()
  {
    foreach (KeyValuePair<String, Action> entry in _allListeners)
    {
      Messenger.RemoveListener(entry.Key, entry.Value);
    }

    _allListeners.Clear();
  }

  public void SetupQuest(string questType)
  {
    // Quest types other than these three register nothing.
    switch (questType)
    {
      case "CATCH_FISH":
        AddListener("FISH_CAUGHT", OnItemAcquired);
        break;
      case "CATCH_INSECT":
        AddListener("INSECT_CATCHED", OnItemAcquired);
        break;
      case "DIG_ITEM":
        AddListener("QUEST_ITEM_DIGGED", OnItemAcquired);
        break;
    }
  }

  private void AddListener(string gameEvent, Action gameAction)
  {
    // A repeated SetupQuest for the same type is ignored here, so each event triggers UpdateQuest
    // only once.
    if (!_allListeners.ContainsKey(gameEvent))
    {
      Messenger.AddListener(gameEvent, gameAction);
      _allListeners.Add(gameEvent, gameAction);
    }
  }

  private void OnItemAcquired()
  {
    Managers.Quests.UpdateQuest();
  }
}
