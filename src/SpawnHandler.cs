/*
 * Keeps the scene stocked with insects, fish and random digging spots up to set caps, and persists
 * respawn times and digging spots through the environment manager. Startup loads saved state,
 * subscribes to catch and dig messages, adds missing slot keys, restores saved digging spots, then
 * starts RespawnLoop on a repeating timer. Each respawn key holds either DateTime.MinValue for a
 * free slot or a future time set when a creature is caught or a spot dug. SpawnSelector picks the
 * factory from the key's first letter, and each change is saved to file at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent (typeof(ItemSpawnFactory))]
[RequireComponent (typeof(FishSpawnFactory))]
[RequireComponent (typeof(InsectSpawnFactory))]
public class SpawnHandler : MonoBehaviour {

	/// <summary>
	/// Interval of RespawnLoop; its first run comes one second after Startup.
	/// </summary>
	[SerializeField]
	private float RespawnLoopTimeSeconds = 5;
	[SerializeField]
	private int InsectRespawnTimeMinutes = 5;
	[SerializeField]
	private int FishesRespawnTimeMinutes = 5;
	[SerializeField]
	private int RandomItemRespawnTimeHours = 5;
	[SerializeField]
	private int MaxInsectsInScene = 5;
	[SerializeField]
	private int MaxFishesInScene = 3;
	[SerializeField]
	private int MaxRandomDiggingSpotsInScene = 1;

	private InsectSpawnFactory _insectSpawnFactory;
	private FishSpawnFactory _fishSpawnFactory;
	private ItemSpawnFactory _itemSpawnFactory;

	/// <summary>
	/// Live counts; each catch or dig decrements one and uses the new value as the slot index of
	/// the key it re-times.
	/// </summary>
	private int currentInsectsInScene;
	private int currentFishesInScene;
	private int currentRandomDiggingSpotsInScene;

	/// <summary>
	/// False until the first RespawnLoop pass ends; only during that pass do keys still at
	/// DateTime.MinValue cause a spawn.
	/// </summary>
	private bool initialized;

	// KEY : "TYPE_N" , EX: "INSECT_0" , VALUE : Last respawn time 
	private Dictionary<string,DateTime> respawnTimes = new Dictionary<string,DateTime>();

	// KEY : Spawn Number, VALUE: ItemID
	private Dictionary<int,int> diggingSpots = new Dictionary<int,int>();

	public void Startup()
	{
		initialized = false;

		_insectSpawnFactory = GetComponent<InsectSpawnFactory>();
		_fishSpawnFactory = GetComponent<FishSpawnFactory>();
		_itemSpawnFactory = GetComponent<ItemSpawnFactory>();

		_insectSpawnFactory.Startup();
		_fishSpawnFactory.Startup();

		respawnTimes = Managers.Environment.GetRespawnTimes();
		diggingSpots = Managers.Environment.GetDiggingSpots();

		SetupListeners();

		InitializeEmptyKeys();

		SpawnPreviousDiggingSpots();

		InvokeRepeating("RespawnLoop",1,RespawnLoopTimeSeconds);
	}

	private void SetupListeners()
	{
		Messenger.AddListener ("INSECT_CATCHED",InsectCaught);
		Messenger.AddListener ("FISH_CAUGHT_OR_ESCAPED",FishCaughtOrEscaped);
		Messenger.AddListener ("ITEM_DIGGED",RandomSpotDigged);
	}

	private void RespawnLoop()
	{
		// Keys are copied into a list because SpawnSelector writes into respawnTimes while the
		// loop runs.
		List<string> keys = new List<string>(respawnTimes.Keys);

		// Iterate over all keys
		foreach(string key in keys)
		{			
			// If DateTime variable is not nul
			if (respawnTimes[key] != DateTime.MinValue) {
				// Check if corresponding seconds have been spent 
				double difference = (respawnTimes[key] - DateTime.Now).TotalSeconds;
				// A time now or in the past means the wait is over: a fish caught with 5 respawn
				// minutes gets Now plus 5 minutes, and the first pass after that can spawn one.
				if (difference <=0)
				{							
					SpawnSelector(key);						
				}

			}
			// If respawn time has never been set, it means it hasnt been initiliazied yet
			else if(!initialized)
			{
				SpawnSelector(key);
			}
		}

		initialized = true;
	}

	/// <summary>
	/// Saves the keys in outdoorManager + respawnIndex ex: INSECT_0 , FISH_2
	/// It inits them to DateTime.MinValue
	/// </summary>
	private void InitializeEmptyKeys()
	{
		// One key per allowed slot: with MaxInsectsInScene at 5 this ensures INSECT_0 to INSECT_4
		// exist, while saved keys keep their stored times.
		for (int i = 0; i < MaxInsectsInScene; i++) {
			string insectKey = "INSECT_" + i;

			// Insert the key if doesn't exist
			if (!respawnTimes.ContainsKey(insectKey)) {
				respawnTimes.Add(insectKey,DateTime.MinValue);
			}
		}

		for (int i = 0; i < MaxFishesInScene; i++) {
			string fishKey = "FISH_" + i;

			// Insert the key if doesn't exist
			if (!respawnTimes.ContainsKey(fishKey)) {
				respawnTimes.Add(fishKey,DateTime.MinValue);
			}
		}

		for (int i = 0; i < MaxRandomDiggingSpotsInScene; i++) {
			string randomDiggingSpotKey = "DIGGING_SPOT_" + i;

			// Insert the key if doesn't exist
			if (!respawnTimes.ContainsKey(randomDiggingSpotKey)) {
				respawnTimes.Add(randomDiggingSpotKey,DateTime.MinValue);
			}
		}

		// Saved at once so the padded key set is persisted before anything spawns.
		SaveData ();
	}
	

	private void SpawnPreviousDiggingSpots()
	{
		List<int> diggingSpotKeys = new List<int> (diggingSpots.Keys);

		// Saved chest and skull spots are restored whatever the cap; other items only until the
		// random-spot cap is reached, each one marking a DIGGING_SPOT_ slot as MinValue and
		// raising the count.
		foreach(int diggingSpotNumber in diggingSpotKeys)
		{
			// If is the map
			if (diggingSpots [diggingSpotNumber] == GameItemId.LUCKY_CHEST) {
				_itemSpawnFactory.SpawnItemInScene (diggingSpotNumber,diggingSpots [diggingSpotNumber], "MAP_ITEM");
			} else if (diggingSpots [diggingSpotNumber] == GameItemId.SKULL) {			
				_itemSpawnFactory.SpawnItemInScene (diggingSpotNumber,diggingSpots [diggingSpotNumber], "QUEST_ITEM");
			}
			else if (currentRandomDiggingSpotsInScene < MaxRandomDiggingSpotsInScene) {
				KeyValuePair<int, int> spawnedDiggingSpot = _itemSpawnFactory.SpawnItemInScene (diggingSpotNumber,diggingSpots [diggingSpotNumber], "RANDOM_ITEM");

				diggingSpots [spawnedDiggingSpot.Key] = spawnedDiggingSpot.Value;

				string randomDiggingSpotKey = "DIGGING_SPOT_" + currentRandomDiggingSpotsInScene;

				respawnTimes [randomDiggingSpotKey] = DateTime.MinValue;

				currentRandomDiggingSpotsInScene++;
			}
		}
	}


	private void SpawnSelector(string respawnTimeKey)
	{
		// The first letter picks the kind, I, F or D; a key whose kind is at its cap is left
		// unchanged.
		if (respawnTimeKey.StartsWith("I") && currentInsectsInScene < MaxInsectsInScene) {

			// Reset the time
			respawnTimes [respawnTimeKey] = DateTime.MinValue;

			SpawnInsect();
		}
		else if (respawnTimeKey.StartsWith("F") && currentFishesInScene < MaxFishesInScene) {
			// Reset the time
			respawnTimes [respawnTimeKey] = DateTime.MinValue;

			SpawnFish();
		}
		else if (respawnTimeKey.StartsWith("D") && currentRandomDiggingSpotsInScene < MaxRandomDiggingSpotsInScene) {
			SpawnRandomSpot();

			// Reset the time
			respawnTimes[respawnTimeKey] = DateTime.MinValue;
		}
	}

	private void InsectCaught()
	{
		
		// Decrement first: with three insects in the scene, a catch leaves two and re-times
		// INSECT_2.
		currentInsectsInScene--;

		string insectKey = "INSECT_" + currentInsectsInScene;

		// We reset the checkpoint TIMER for the insect
		respawnTimes[insectKey] = DateTime.Now.AddMinutes(InsectRespawnTimeMinutes);


		 SaveData ();
	}

	private void FishCaughtOrEscaped()
	{
		currentFishesInScene--;

		string FishKey = "FISH_" + currentFishesInScene;

		respawnTimes[FishKey] = DateTime.Now.AddMinutes(FishesRespawnTimeMinutes);

		SaveData ();
	}

	private void RandomSpotDigged()
	{
		currentRandomDiggingSpotsInScene--;

		string fishKey = "DIGGING_SPOT_" + currentRandomDiggingSpotsInScene;

		respawnTimes[fishKey] = DateTime.Now.AddHours(RandomItemRespawnTimeHours);	

		SaveData ();
	}

	/// <summary>
	/// Only drops the spot from the saved map; it changes neither the counts nor respawnTimes.
	/// </summary>
	public void SpotDigged(DiggingSpot diggedSpot)
	{
		diggingSpots.Remove(diggedSpot.SpawnNumber);

		SaveData();
	}

	private void SpawnInsect()
	{
		_insectSpawnFactory.SpawnInScene ();
		currentInsectsInScene ++;

		SaveData ();
	}

	private void SpawnFish()
	{
		_fishSpawnFactory.SpawnInScene ();
		currentFishesInScene ++;

		SaveData ();
	}

	private void SpawnRandomSpot()
	{
		// The factory picks the spot; its returned spawn number and item id are recorded so the
		// spot is restored on the next Startup.
		KeyValuePair<int, int> spawnedDiggingSpot = _itemSpawnFactory.SpawnItemInScene ();
		diggingSpots [spawnedDiggingSpot.Key] = spawnedDiggingSpot.Value;
		currentRandomDiggingSpotsInScene ++;

		SaveData ();
	}

	public void SpawnQuestItem(int itemId)
	{
		// Quest items and chests bypass the random-spot cap and counters; Add throws if the
		// returned spawn number is already in diggingSpots.
		KeyValuePair<int, int> spawnedDiggingSpot = _itemSpawnFactory.SpawnItemInScene (itemId,"QUEST_ITEM");

		diggingSpots.Add (spawnedDiggingSpot.Key,spawnedDiggingSpot.Value);

		SaveData ();
	}
	public void SpawnChest()
	{
		KeyValuePair<int, int> spawnedDiggingSpot = _itemSpawnFactory.SpawnItemInScene (GameItemId.LUCKY_CHEST,"MAP_ITEM");

		diggingSpots.Add (spawnedDiggingSpot.Key,spawnedDiggingSpot.Value);

		SaveData ();
	}

	/// <summary>
	/// Hands both maps to the environment manager and writes its file.
	/// </summary>
	private void SaveData()
	{
		Managers.Environment.SetRespawnTimes (respawnTimes);
		Managers.Environment.SetDiggingSpots (diggingSpots);

		Managers.Environment.SaveDataToFile ();
	}

	void OnDestroy()
	{
		Messenger.RemoveListener ("INSECT_CATCHED",InsectCaught);
		Messenger.RemoveListener ("FISH_CAUGHT_OR_ESCAPED",FishCaughtOrEscaped);
		Messenger.RemoveListener ("ITEM_DIGGED",RandomSpotDigged);
	}
}
