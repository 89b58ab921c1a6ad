using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

/// <summary>
/// Keeps the player's inventory as GameItem references and persists only their ids.
/// </summary>
[RequireComponent (typeof(GameItemManager))]
public class InventoryManager : MonoBehaviour, IGameManager, IGamePersistence
{
	private List<GameItem> _allInventoryItems = new List<GameItem>();
	private int _loadAttempts;

	private GameItem _bufferSlot;

	[SerializeField]
	private string FileName = "/InventoryData.json";
	
	public ManagerStatus status { get; private set; }
	
	/// <summary>
	/// Startup does no loading because items resolve through Managers.Items. That catalogue only
	/// exists once every Startup has run, so loading waits for PostStartup.
	/// </summary>
	public void Startup() 
	{        
		status = ManagerStatus.Initializing; 
		status = ManagerStatus.Started;
	}
	
	public void PostStartup() 
	{
		if (LoadDataFromFile())
		{
			status = ManagerStatus.Ready;
		}
	}
	
	public GameItem GetItem(int position)
	{
		return _allInventoryItems [position];
	}

	/// <summary>
	/// Expects at least one item; on an empty inventory the index is -1 and the list throws.
	/// </summary>
	public GameItem GetLastItem()
	{
		return _allInventoryItems [_allInventoryItems.Count - 1];
	}
	
	public List<GameItem> GetAllItems()
	{
		return _allInventoryItems;
	}

	/// <summary>
	/// Below the slot limit the item is added and listeners are told. Once full, it only goes into
	/// the single buffer slot, replacing any earlier buffered item. The buffer is not written to
	/// the file.
	/// </summary>
	public void AddItem(int id)
	{
		if (_allInventoryItems.Count < Managers.Player.GetInventorySlots()) 
		{
			_allInventoryItems.Add(Managers.Items.GetGameItem(id));
			Messenger.Broadcast("INVENTORY_CHANGED");
		}
		else
		{
			_bufferSlot = Managers.Items.GetGameItem(id);
		}
		
		SaveDataToFile();
	}
	
	public void DeleteItem(int index)
	{
		_allInventoryItems.RemoveAt (index);
		Messenger.Broadcast("INVENTORY_CHANGED");
		SaveDataToFile();
	}

	/// <summary>
	/// Removes only the first item with this id. DeleteItem already broadcasts and saves, so the
	/// loop returns at once.
	/// </summary>
	public void DeleteItemById(int id)
	{
		for (int i=0; i < _allInventoryItems.Count; i++)
		{
			if (_allInventoryItems[i].Id == id)
			{
				DeleteItem(i);
				return;
			}
		}
		
		Messenger.Broadcast("INVENTORY_CHANGED");
		SaveDataToFile();
	}

	public bool IsItemInInventory(int id)
	{
		foreach (GameItem item in _allInventoryItems)
		{
			if (item.Id == id)
				return true;
		}

		return false;
	}

	/// <summary>
	/// Equality check, so it holds only while the count never exceeds the slot limit.
	/// </summary>
	public bool IsFull()
	{
		return _allInventoryItems.Count == Managers.Player.GetInventorySlots();
	}
	
	/// <summary>
	/// The file is a JSON array of item ids, for example [5005,5005], resolved back through the
	/// catalogue in order. If there is no file, the current (normally empty) inventory is written
	/// so later loads find one. Returns false only when a read error lasts through three tries.
	/// </summary>
	public bool LoadDataFromFile()
	{
		try
		{
			string filePath = Application.persistentDataPath + FileName;
			if (File.Exists(filePath))
			{
				string dataAsJson = File.ReadAllText(filePath);
				
				var loadedData = JsonMapper.ToObject(dataAsJson);
				
				for (int i = 0; i < loadedData.Count; i++) 
				{
					int id = (int)loadedData[i];
					_allInventoryItems.Add(Managers.Items.GetGameItem(id));
				}
			}
			else 
			{
				SaveDataToFile ();
			}
		}
		catch(IOException e)
		{
			Debug.Log(e);
			// A retry starts from empty, so items read before the error are not added twice.
			_allInventoryItems.Clear();
			return ++_loadAttempts < 3 && LoadDataFromFile();
		}
		
		return true;
	}

	List<int> GetAllItemsIds ()
	{
		List<int> list = new List<int> ();
		
		foreach(GameItem item in _allInventoryItems)
		{
			list.Add (item.Id);
		}
		return list;
	}
	
	/// <summary>
	/// Rewrites the whole file on every change. Ids are saved in inventory order, with duplicates
	/// kept.
	/// </summary>
	public void SaveDataToFile()
	{
		JsonData playerInventoryIds = JsonMapper.ToJson(GetAllItemsIds());

		File.WriteAllText(Application.persistentDataPath + FileName, playerInventoryIds.ToString());
	}
}
