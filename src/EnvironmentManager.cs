using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using LitJson;

[RequireComponent (typeof(SpawnHandler))]
public class EnvironmentManager : MonoBehaviour, IGameManager, IGamePersistence {
	public ManagerStatus status{ get; private set; }
	SpawnHandler _spawnHandler;

	public bool isChestSearchActive = false;

	/**
	 * 
	 * Variables to save and load data
	 * 
	 * **/
	[SerializeField]
	private string FileName = "/EnvironmentRespawnTimesData.json";
	[SerializeField]
	private string FileName2 = "/EnvironmentDiggingSpotsData.json";

	private Dictionary<string, DateTime> _respawnTimes = new Dictionary<string, DateTime>();
	private Dictionary<int, int> _diggingSpots = new Dictionary<int, int>();
	private int _loadAttempts;

	public void Startup() {
		status = ManagerStatus.Initializing;

		_spawnHandler = GetComponent<SpawnHandler>();

		// Digging spots whose value is 5008 are cleared only when a new day starts; all other
		// saved spots persist.
		if (LoadDataFromFile ()) {
			if (IsItANewDay ()) {
				// Keys are copied first because removing from a dictionary while enumerating it
				// throws.
				List<int> list = new List<int> (_diggingSpots.Keys);
				foreach (int key in list) {
					if (_diggingSpots [key] == GameItemId.SKULL) {
						_diggingSpots.Remove (key);
					}
				}
			}
			// The spawn handler starts only after saved respawn times and digging spots are
			// loaded, so it can read them.
			_spawnHandler.Startup ();
			status = ManagerStatus.Started;
		}
	}
		
	public void PostStartup () {
		status = ManagerStatus.Ready;
	}

	/**
	 * 
	 * Method to check the state of data
	 * 
	 * **/
	private bool IsItANewDay () {
		if(PlayerPrefs.HasKey("LAST_SESSION_DATE")){
			string lastUpdate = PlayerPrefs.GetString ("LAST_SESSION_DATE");
			if (!lastUpdate.Equals (DateTime.Now.ToString("d"))) {
				return true;
			}
			else{
				return false;
			}
		}
		else{
			return true;
		}
	}
	/**
	 * 
	 * Methods to get sheared data in memory
	 * 
	 * **/
	public Dictionary<string, DateTime> GetRespawnTimes () {
		return _respawnTimes;
	}
	public void SetRespawnTimes (Dictionary<string, DateTime> newRespawnTimes) {
		_respawnTimes = newRespawnTimes;
	}

	/**
	 * 
	 * Methods to get shared data in memory
	 * 
	 * **/
	public Dictionary<int, int> GetDiggingSpots () {
		return _diggingSpots;
	}
	public void SetDiggingSpots (Dictionary<int, int> newDiggingSpots) {
		_diggingSpots = newDiggingSpots;
	}
	/**
	 * 
	 * Methods to handle scene spawns
	 * 
	 * **/
	public void SpawnQuestItemInScene (int itemId, int quantity){
		for (int i = 0; i < quantity; i++) {
			_spawnHandler.SpawnQuestItem (itemId);
		}
	}

	public void StartChestHunt () {
			_spawnHandler.SpawnChest ();
	}

	public void SpotDigged (DiggingSpot diggedSpot){
		_spawnHandler.SpotDigged(diggedSpot);
	}

	/**
	 * 
	 * Methods to handle data
	 * 
	 * **/
	public bool LoadDataFromFile(){
		try {
			string respawnTimesFilePath = Application.persistentDataPath + FileName;
			string diggingSpotsFilePath = Application.persistentDataPath + FileName2;
			// Both files must exist to load; if either is missing, the current in-memory state is
			// written out for both.
			if (File.Exists (respawnTimesFilePath) && File.Exists(diggingSpotsFilePath)) {
				string data = File.ReadAllText(respawnTimesFilePath);
				JsonData jsonData = JsonMapper.ToObject(data);
				List<string> keys = new List<string> (jsonData.Keys);
				foreach (string key in keys) {
					string keyValue = jsonData [key].ToString();
					// Respawn times are stored as date strings keyed by name and parsed back with
					// Convert.ToDateTime.
					_respawnTimes.Add (key, Convert.ToDateTime(keyValue));
				}
				data = File.ReadAllText(diggingSpotsFilePath);
				jsonData = JsonMapper.ToObject(data);
				keys = new List<string> (jsonData.Keys);
				foreach (string key in keys) {
					int keyValue = Int32.Parse(jsonData [key].ToString());
					// Keys and values were saved as strings and are parsed back to spawn point
					// number and item id.
					_diggingSpots.Add (Int32.Parse(key), keyValue);
				}
			}
			else{
				SaveDataToFile ();
			}
		}
		catch (IOException e) {
			Debug.Log (e);
			// A retry starts from empty, and a lasting error gives up after three tries.
			_respawnTimes.Clear ();
			_diggingSpots.Clear ();
			return ++_loadAttempts < 3 && LoadDataFromFile ();
		}
		// Returns false only when a read error lasts, so Startup stops before the spawn handler.
		return true;
	}

	public void SaveDataToFile(){
		JsonData fileData = JsonMapper.ToJson (_respawnTimes);
		File.WriteAllText (Application.persistentDataPath + FileName, fileData.ToString ());
		// Need to save, Key and Value on a format JsonMapper recognize, here formated a copy of data
		Dictionary<string, string> diggingSpotsText = new Dictionary<string, string>();
		foreach (KeyValuePair<int, int> item in _diggingSpots) {
			diggingSpotsText.Add (item.Key.ToString(), item.Value.ToString());
		}
		fileData = JsonMapper.ToJson (diggingSpotsText);
		File.WriteAllText (Application.persistentDataPath + FileName2, fileData.ToString ());
	}
}
