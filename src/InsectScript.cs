/*
 * PrefabNames holds the insect and fish prefab names the spawners pick from at random, and the
 * item ids a random digging spot can hold. InsectScript moves a spawned insect between its spawn
 * point's child positions in a coroutine until it is caught.
 */
using UnityEngine;
using System.Collections;

public static class PrefabNames {

	public static readonly string[] Insects = new string[5]{ 
		"MagmaButterfly", "TigerButterfly", "BlueButterfly", "EthereumButterfly", "CopperButterfly"
	};

	public static readonly string[] Fishes = new string[5]{ 
		"VolcanoFish", "CosmosFish", "ZebraFish", "BoringFish", "JokerFish"
	};

	public static readonly int[] DigableItems = new int[5]{ 
		GameItemId.BLUE_ROCK, GameItemId.WOOD_STICKS, GameItemId.SHELL, GameItemId.RUBY, GameItemId.GOLDEN_SHELL
	};
}

public class InsectScript : MonoBehaviour {

	public int InsectId;

	/// <summary>
	/// The positions are copied once, so the coroutine picks targets from this fixed array.
	/// </summary>
	public void SetInsectSpawnPoint(Transform spawnPoint){
		Vector3[] wayPoints = new Vector3[spawnPoint.childCount];
		for(int i = 0; i < spawnPoint.childCount; i++){
			wayPoints [i] = spawnPoint.GetChild (i).position;
		}

		StartCoroutine(this.StartMoving (wayPoints));
	}

	private IEnumerator StartMoving(Vector3[] wayPoints){
		Vector3 target = wayPoints [Random.Range (0, wayPoints.Length)];
		while (true) {
			Vector3 rotateTo = (target - transform.position).normalized;
			rotateTo.y = 0.0f;
			if (Vector3.Distance (target, transform.position) > 0.0f) {
				Quaternion rotation = Quaternion.LookRotation (rotateTo);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 1.5f);
			}
			// Moves 0.015 units per frame, so speed follows frame rate; a new target is picked
			// within 0.25 units.
			transform.position += transform.forward * 0.015f;

			if (Vector3.Distance (transform.position, target) < 0.25f) {
				target = wayPoints [Random.Range (0, wayPoints.Length)];
			}

			yield return null;
		}
	}

	public void InsectCaught(){
		// Stopping the coroutine freezes movement before the catch animation and event.
		StopAllCoroutines ();
		GetComponent<Animator> ().SetBool ("Caught", true);
		Messenger.Broadcast ("INSECT_CATCHED");
	}
}
