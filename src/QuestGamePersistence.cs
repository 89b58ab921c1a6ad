/*
 * Reads and writes a list of quests as JSON text at a given file path through JsonHelper. Load
 * returns an empty list when the file is absent or when any exception occurs, logging the
 * exception. Save lets write errors propagate to the caller.
 */
using UnityEngine;
using System.Collections.Generic;

using System.IO;

public class QuestGamePersistence : MonoBehaviour, ISaveLoad<Quest>
{
  public List<Quest> Load(string path)
  {
    List<Quest> questsList = new List<Quest>();
    try
    {
      if (File.Exists(path))
      {
        string data = File.ReadAllText(path);
        questsList = JsonHelper.FromJsonList<Quest>(data);
      }
    }
    catch
    {
      Debug.Log("Algo petó en el load de QuestGamePersistence");
    }

    return questsList;
  }

  public void Save(string path, List<Quest> list)
  {
    string jsonString = JsonHelper.ToJsonList(list);
    File.WriteAllText(path, jsonString);
  }
}
