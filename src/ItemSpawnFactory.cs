/*
 * Creates digging spots under item spawn points and returns the spawn point index and item id as a
 * pair. The first overload picks a random item and uses RANDOM_ITEM, the second takes the id and
 * type and picks a random empty point, and the third also takes a fixed point index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemSpawnFactory: MonoBehaviour {
	
	[SerializeField]
	private Transform ItemSpawnPointsHolder;
	[SerializeField]
	private GameObject DiggingSpotPrefab;
	[SerializeField]
	private List<GameObject> DigableObjects;

	public KeyValuePair<int, int> SpawnItemInScene (){
		return SpawnItemInScene (PrefabNames.DigableItems [Random.Range (0, PrefabNames.DigableItems.Length)], "RANDOM_ITEM");
	}
		
	public KeyValuePair<int, int> SpawnItemInScene (int diggingItemId, string spotType) {

		int spawnNumber = SelectRandomSpawn ();
		Transform spawnPoint = ItemSpawnPointsHolder.GetChild(spawnNumber);

		GameObject diggingSpot = Instantiate(DiggingSpotPrefab, spawnPoint.position, Quaternion.identity);
		// Parenting the spot to its point makes SelectRandomSpawn see that point as taken.
		diggingSpot.transform.parent = spawnPoint;
		diggingSpot.GetComponent<DiggingSpot>().InitializeDiggingSpot (spawnNumber, GetDigableItemById(diggingItemId), spotType);
		return new KeyValuePair<int, int> (spawnNumber, diggingItemId);
	}

	/// <summary>
	/// Unlike the random overloads, this one does not check whether the point already holds a spot.
	/// </summary>
	public KeyValuePair<int, int> SpawnItemInScene (int spawnPointNumber, int diggingItemId, string spotType) {

		Transform spawnPoint = ItemSpawnPointsHolder.GetChild(spawnPointNumber);

		GameObject diggingSpot = Instantiate(DiggingSpotPrefab, spawnPoint.position, Quaternion.identity);
		diggingSpot.transform.parent = spawnPoint;
		diggingSpot.GetComponent<DiggingSpot>().InitializeDiggingSpot (spawnPointNumber, GetDigableItemById(diggingItemId), spotType);
		return new KeyValuePair<int, int> (spawnPointNumber, diggingItemId);
	}

	private int SelectRandomSpawn(){
		int index = Random.Range(0, ItemSpawnPointsHolder.childCount);
		Transform spawnPoint = ItemSpawnPointsHolder.GetChild (index);

		// Si tiene hijos es un spawnpoint ocupado.
		if (spawnPoint.childCount > 0) {
			// Retries at random until it finds a point with no children.
			return SelectRandomSpawn ();
		} else {
			return index;
		}
	}

	/// <summary>
	/// Linear search by DigableItemId. The first match wins, and null is returned when no prefab in
	/// DigableObjects has the id.
	/// </summary>
	private GameObject GetDigableItemById(int id){
		foreach(GameObject item in DigableObjects){
			if (item.GetComponent<DigableItem> ().DigableItemId == id) {
				return item;
			}
		}

		return null;
	}

}
