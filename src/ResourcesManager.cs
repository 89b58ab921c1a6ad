/*
 * Tracks four currency amounts (coin, gem, wood and blue coin) in memory and mirrors them to
 * ResourcesData.json in the persistent data path. Startup loads the file, or creates it with zeros
 * when it is absent. Status reaches Started only if loading succeeds. Add and remove calls change
 * only names that were loaded, then broadcast RESOURCES_CHANGED and rewrite the whole file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

public class ResourcesManager : MonoBehaviour, IGameManager, IGamePersistence
{
  public ManagerStatus status { get; private set; }

  private Dictionary<string, int> _resources = new Dictionary<string, int>();
  private int _loadAttempts;

  [SerializeField]
  private string FileName = "/ResourcesData.json";


  public void Startup()
  {
    status = ManagerStatus.Initializing;
    if (LoadDataFromFile())
    {
      status = ManagerStatus.Started;
    }
  }

  public void PostStartup()
  {
    status = ManagerStatus.Ready;
  }

  public int GetResource(string name)
  {
    if (_resources.ContainsKey(name))
    {
      return _resources[name];
    }

    // Unknown names read as zero rather than throwing.
    return 0;
  }

  public void AddResources(string name, int number)
  {
    // Names outside the loaded four are ignored, so no new resource can be created here.
    if (_resources.ContainsKey(name))
    {
      _resources[name] += number;
      Messenger.Broadcast("RESOURCES_CHANGED");
      SaveDataToFile();
    }
  }

  public void RemoveResources(string name, int number)
  {
    if (_resources.ContainsKey(name))
    {
      // There is no lower bound, so removing more than is held leaves a negative amount.
      _resources[name] -= number;
      Messenger.Broadcast("RESOURCES_CHANGED");
      SaveDataToFile();
    }
  }

  /// <summary>
  /// An IOException retries the whole load from empty; a lasting one gives up after three tries and
  /// returns false.
  /// </summary>
  public bool LoadDataFromFile()
  {
    try
    {
      string path = Application.persistentDataPath + FileName;
      if (File.Exists(path))
      {
        string data = File.ReadAllText(path);
        JsonData JsonResources = JsonMapper.ToObject(data);

        // The file must contain all four keys as integers. Exceptions other than IOException are
        // not caught here.
        _resources.Add("COIN_RESOURCE", (int)JsonResources["COIN_RESOURCE"]);
        _resources.Add("GEM_RESOURCE", (int)JsonResources["GEM_RESOURCE"]);
        _resources.Add("WOOD_RESOURCE", (int)JsonResources["WOOD_RESOURCE"]);
        _resources.Add("BLUE_COIN_RESOURCE", (int)JsonResources["BLUE_COIN_RESOURCE"]);
      }
      else
      {
        _resources.Add("COIN_RESOURCE", 0);
        _resources.Add("GEM_RESOURCE", 0);
        _resources.Add("WOOD_RESOURCE", 0);
        _resources.Add("BLUE_COIN_RESOURCE", 0);
        SaveDataToFile();

      }
    }
    catch (IOException e)
    {
      Debug.Log(e);
      // Cleared so that a retry's Add calls do not hit keys left by a partial attempt. Because of
      // the pre-increment, the first and second IOException give counts 1 and 2 and retry, while
      // the third gives 3 and returns false.
      _resources.Clear();
      return ++_loadAttempts < 3 && LoadDataFromFile();
    }

    return true;
  }

  public void SaveDataToFile()
  {
    // The whole dictionary is serialized, so every save rewrites all four amounts.
    JsonData JsonResources = (JsonData)JsonMapper.ToJson(_resources);

    File.WriteAllText(
             Application.persistentDataPath + FileName,
             JsonResources.ToString()
            );
  }
}
