/*
 * A serializable quest record: the item to collect (ObjectiveId), how many (ObjectiveNumber),
 * progress so far, a reward id and a finished flag. New quests start with zero progress and reward
 * 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Quest
{
  public int Id;
  public string Name;
  public string QuestType;
  public int ObjectiveNumber;
  public int ObjectiveId;
  /// <summary>
  /// QuestManager.UpdateQuest adds one to this each time a matching item reaches the inventory.
  /// </summary>
  public int CurrentObjectiveNumber;
  public int RewardId;
  public Boolean Finished;

  public Quest(
    int id,
    string name,
    string questType,
    int objectiveId,
    int objectiveNumber)
  {
    Id = id;
    Name = name;
    QuestType = questType;
    ObjectiveId = objectiveId;
    ObjectiveNumber = objectiveNumber;
    CurrentObjectiveNumber = 0;
    RewardId = 0;
    Finished = false;
  }
}
