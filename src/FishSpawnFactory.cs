using UnityEngine;


public class FishSpawnFactory: MonoBehaviour , ISpawnFactory{
	
	[SerializeField]
	private Transform FishSpawnPointsHolder;
	[SerializeField]
	private GameObject fishShadowPrefab;

	int wayPointsNumber;

	public void Startup(){
		// The first spawn point's child count is the waypoint count; any extra child marks a fish
		// already spawned there.
		wayPointsNumber = FishSpawnPointsHolder.GetChild(0).childCount;
	}

	public void SpawnInScene(){
		// With every point holding a fish there is nowhere to spawn.
		int freePoints = 0;
		for (int i = 0; i < FishSpawnPointsHolder.childCount; i++) {
			if (FishSpawnPointsHolder.GetChild (i).childCount <= wayPointsNumber)
				freePoints++;
		}
		if (freePoints == 0)
			return;

		int index = Random.Range(0, FishSpawnPointsHolder.childCount);
		Transform spawnPoint = FishSpawnPointsHolder.GetChild (index);

		// Occupied points are retried at random until a free one comes up.
		if (spawnPoint.childCount > wayPointsNumber) {
			SpawnInScene ();
			return;
		}

		spawnPoint = FishSpawnPointsHolder.GetChild (index);
		GameObject fish = Instantiate (fishShadowPrefab, spawnPoint.position, Quaternion.identity);
		fish.transform.parent = spawnPoint;

		fish.GetComponent<FishShadowScript> ().SetFishSpawnPoint (spawnPoint);
	}
}
