/*
 * Places a random insect prefab at a random free insect spawn point. A point counts as free while
 * its child count is no more than the waypoint count read from the first point in Startup, so
 * Startup must run first.
 */
using UnityEngine;

public class InsectSpawnFactory: MonoBehaviour , ISpawnFactory{
	
	[SerializeField]
	private Transform InsectSpawnPointsHolder;
	int wayPointsNumber;

	public void Startup(){
		// Every spawn point is assumed to have as many waypoint children as the first one.
		wayPointsNumber = InsectSpawnPointsHolder.GetChild (0).childCount;
	}

	public void SpawnInScene(){
		// With every point holding an insect there is nowhere to spawn.
		int freePoints = 0;
		for (int i = 0; i < InsectSpawnPointsHolder.childCount; i++) {
			if (InsectSpawnPointsHolder.GetChild (i).childCount <= wayPointsNumber)
				freePoints++;
		}
		if (freePoints == 0)
			return;

		int index = Random.Range(0, InsectSpawnPointsHolder.childCount);
		Transform spawnPoint = InsectSpawnPointsHolder.GetChild (index);

		// Occupied points are retried at random until a free one comes up.
		if (spawnPoint.childCount > wayPointsNumber) {
			SpawnInScene ();
			return;
		}

		spawnPoint = InsectSpawnPointsHolder.GetChild (index);
		string prefabName = "Prefabs/Insects/" +
			PrefabNames.Insects [Random.Range (0, PrefabNames.Insects.Length)];
		GameObject insect = (GameObject)Instantiate (Resources.Load(prefabName), spawnPoint.position, Quaternion.identity);
		// Parenting adds one child beyond the waypoints, which marks the point as taken for later
		// spawns.
		insect.transform.parent = spawnPoint;

		insect.GetComponent<InsectScript> ().SetInsectSpawnPoint (spawnPoint);
	}
}
