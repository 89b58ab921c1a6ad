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
		int index = Random.Range(0, FishSpawnPointsHolder.childCount);
		Transform spawnPoint = FishSpawnPointsHolder.GetChild (index);

		// Occupied points are retried at random; this recurses without end if every point holds a
		// fish.
		if (spawnPoint.childCount > wayPointsNumber) {
			SpawnInScene ();
			return;
		}

		spawnPoint = FishSpawnPointsHolder.GetChild (index);
		GameObject fish = (GameObject)Instantiate (fishShadowPrefab, spawnPoint.position, Quaternion.identity);
		fish.transform.parent = spawnPoint;

		fish.GetComponent<FishShadowScript> ().SetFishSpawnPoint (spawnPoint);
	}
}
