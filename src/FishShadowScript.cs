/*
 * Drives a fish shadow through a state machine. FishShadowScript builds one object per state,
 * starts in patrol and ticks the current state every 0.05 seconds. Patrol, approach, taunt and
 * chop can switch to any other state, while caught and escape only log. A Bait-tagged trigger
 * sends the fish toward the bait, and BAIT_RETRIEVED sets a flag that the first four states read.
 * Caught and escape end by broadcasting an event and destroying the object.
 */
using UnityEngine;

/// <summary>
/// Clase que implementa la stateMachine de estados
/// </summary>
public class PatrolState : IFishState {
	FishShadowScript fish;
	Vector3 target = Vector3.zero;

	public PatrolState(FishShadowScript fish){
		this.fish = fish;
	}

	public void UpdateState(){
		Patrol ();
	}

	public void ToPatrolState(){
		Debug.Log ("You are going from patrol to patrol!");
	}

	public void ToApproachState(){
		fish.currentState = fish.approachState;
	}

	public void ToTauntState(){
		fish.currentState = fish.tauntState;
	}

	public void ToChopState(){
		fish.currentState = fish.chopState;
	}

	public void ToEscapeState(){
		fish.currentState = fish.escapeState;	
	}
	public void ToCaughtState(){
		fish.currentState = fish.caughtState;	
	}

	private void Patrol(){

		// A retrieve heard while patrolling is dropped, so a later approach does not turn back at
		// once.
		if (fish.baitRetrieved) {
			fish.baitRetrieved = false;
		}

		// 0.25 is a squared distance, so a new random waypoint is picked within 0.5 units or when
		// none is set yet; the same waypoint can come up again.
		if((fish.transform.position - target).sqrMagnitude < 0.25f || target == Vector3.zero){
			target = fish.wayPoints[Random.Range(0, fish.wayPoints.Length)];
		}

		Vector3 rotateTo = (target - fish.transform.position).normalized;
		rotateTo.y = 0.0f;

		if ((target - fish.transform.position).sqrMagnitude > 0.1f * 0.1f) {
			Quaternion rotation = Quaternion.LookRotation (rotateTo);
			fish.transform.rotation = Quaternion.Slerp (fish.transform.rotation, rotation, Time.deltaTime * 3.0f);
		}

		// Steps are fixed per tick and not scaled by time, so 0.04 units every 0.05 s comes to 0.8
		// units per second.
		fish.transform.position += fish.transform.forward * 0.04f;
	}
}

public class ApproachState : IFishState {
	FishShadowScript fish;

	public ApproachState(FishShadowScript fish){
		this.fish = fish;
	}

	public void UpdateState(){
		Approach ();
	}

	public void ToPatrolState(){
		fish.currentState = fish.patrolState;
	}

	public void ToApproachState(){
		Debug.Log ("You are going from approach to approach!");
	}

	public void ToTauntState(){
		fish.currentState = fish.tauntState;
	}

	public void ToChopState(){
		fish.currentState = fish.chopState;
	}

	public void ToEscapeState(){
		fish.currentState = fish.escapeState;
	}

	public void ToCaughtState(){
		fish.currentState = fish.caughtState;	
	}

	private void Approach(){

		if (fish.baitRetrieved) {
			// Retrieval sends the fish back to patrol and clears the flag, so the next approach
			// starts fresh.
			ToPatrolState ();
			fish.baitRetrieved = false;
		} else {
			Vector3 rotateTo = (fish.bait.transform.position - fish.transform.position).normalized;
			// Overwriting y with 0.001 keeps the direction nearly level but never zero, even with
			// the bait straight above or below.
			rotateTo.y = 0.001f;
			Quaternion rotation = Quaternion.LookRotation (rotateTo);
			fish.transform.rotation = Quaternion.Slerp (fish.transform.rotation, rotation, Time.deltaTime * 3.0f);

			fish.transform.position += fish.transform.forward * 0.04f;

			// 0.09 is squared, so taunting starts within 0.3 units of the bait.
			if ((fish.transform.position - fish.bait.transform.position).sqrMagnitude < 0.09f) {
				ToTauntState ();
			}
		}
	}
}

public class TauntState : IFishState {
	FishShadowScript fish;
	bool isTaunting;
	Vector3 target;
	/// <summary>
	/// Bite threshold out of 0 to 100, raised by 20 after each round without a bite. This object
	/// lives as long as the fish, so the rise carries over between taunts.
	/// </summary>
	int chopChance = 10;

	public TauntState(FishShadowScript fish){
		this.fish = fish;
		isTaunting = false;
	}

	public void UpdateState(){
		Taunt ();
	}

	public void ToPatrolState(){
		fish.currentState = fish.patrolState;
	}

	public void ToApproachState(){
		fish.currentState = fish.approachState;
	}

	public void ToTauntState(){
		Debug.Log ("You are going from taunt to taunt!");
	}

	public void ToChopState(){
		fish.currentState = fish.chopState;
	}

	public void ToEscapeState(){
		fish.currentState = fish.escapeState;	
	}
	public void ToCaughtState(){
		fish.currentState = fish.caughtState;	
	}


	private void Taunt(){
		if(fish.baitRetrieved){
			ToEscapeState ();
			return;
		}

		if (!isTaunting) {
			// The int overload excludes 101, so a threshold of 10 bites on 11 of 101 values;
			// thresholds run 10, 30, 50, 70, 90, and at 110 every roll bites.
			int range = Random.Range (0, 101);
			if (range <= chopChance) {
				// The bait dips 0.25 units to show the bite; FishCaught or ChopState's escape
				// branch lifts it back by the same amount.
				fish.bait.transform.position -= Vector3.up * 0.25f;
				Managers.HeadFeedback.ShowMessage ("!");
				Managers.Audio.PlaySound ("FISH_BITE_SOUND");
				ToChopState ();
			} else {
				isTaunting = true;
				chopChance += 20;
				// Backs off to a point 0.75 units short of the bait along the fish's facing.
				target = fish.bait.transform.position - fish.transform.forward * 0.75f;
			}
		} else {
			fish.transform.position = Vector3.Lerp (fish.transform.position, target, Time.deltaTime * 5.0f);
			// At the back-off point the target becomes the bait; once within 0.25 units of it, the
			// next tick rolls again.
			if (Vector3.Distance (fish.transform.position, target) <= 0.05f) {
				target = fish.bait.transform.position;
				if (Vector3.Distance (fish.transform.position, fish.bait.transform.position) < 0.25f) {
					isTaunting = false;
				}
			}
		}
	}
}

public class ChopState : IFishState {

	FishShadowScript fish;
	/// <summary>
	/// Counts ticks, not seconds: 0.1 per tick reaches 3.0 after about 30 ticks, roughly 1.5
	/// seconds.
	/// </summary>
	float timeLimit = 0.0f;

	public ChopState(FishShadowScript fish){
		this.fish = fish;
	}

	public void UpdateState(){
		Chop ();
	}

	public void ToPatrolState(){
		fish.currentState = fish.patrolState;
	}

	public void ToApproachState(){
		fish.currentState = fish.approachState;
	}

	public void ToTauntState(){
		fish.currentState = fish.tauntState;
	}

	public void ToChopState(){
		Debug.Log ("You are going from chop to chop!");
	}

	public void ToEscapeState(){
		fish.currentState = fish.escapeState;
	}
	public void ToCaughtState(){
		fish.currentState = fish.caughtState;	
	}

	private void Chop(){
		// Retrieving inside the window catches the fish; once it runs out, the fish turns
		// unfishable, escapes and lifts the bait back.
		if (timeLimit < 3.0f && fish.baitRetrieved) {
			ToCaughtState ();
		} else if (timeLimit >= 3.0f) {
			fish.isFishable = false;
			ToEscapeState();
			fish.bait.transform.position += Vector3.up * 0.25f;
		} else {
			timeLimit += 0.1f;
		}
	}
}


public class CaughtState : IFishState {
	FishShadowScript fish;
	float timer;
	bool spinning;
	public CaughtState(FishShadowScript fish){
		this.fish = fish;
	}

	public void UpdateState(){
		SpinAround ();
	}

	public void ToPatrolState(){
		Debug.Log ("No puedes transicionar desde caught!");
	}

	public void ToApproachState(){
		Debug.Log ("No puedes transicionar desde caught!");
	}

	public void ToTauntState(){
		Debug.Log ("No puedes transicionar desde caught!");
	}

	public void ToChopState(){
		Debug.Log ("No puedes transicionar desde caught!");
	}

	public void ToEscapeState(){
		Debug.Log ("No puedes transicionar desde caught!");
	}

	public void ToCaughtState(){
		Debug.Log ("You are going from caught to caught!");
	}

	private void SpinAround(){
		// The animator flag and the sound start only on the first tick.
		if (!spinning) {
			fish.gameObject.GetComponentInChildren<Animator> ().SetBool ("Caught", true);
			fish.GetComponent<AudioSource> ().Play ();
			spinning = true;
		}

		// Orbits the bait 20 degrees per tick; at 0.05 per tick the catch resolves after about 58
		// ticks, near 2.9 seconds.
		if (timer < 2.90f) {
			fish.transform.RotateAround (fish.bait.transform.position, Vector3.up, 20);
			timer += 0.05f;
		} else {
			fish.FishCaught ();
			fish.CancelInvoke ();
		}
	}
}

public class EscapeState : IFishState {
	FishShadowScript fish;
	float alpha;
	Vector3 target = Vector3.zero;

	public EscapeState(FishShadowScript fish){
		this.fish = fish;
		target = new Vector3 (0.0f, 1.0f, -20.0f);
		alpha = 1.0f;
	}

	public void UpdateState(){
		Escape ();
	}

	public void ToPatrolState(){
		Debug.Log ("No puedes transicionar desde escape!");
	}

	public void ToApproachState(){
		Debug.Log ("No puedes transicionar desde escape!");
	}

	public void ToTauntState(){
		Debug.Log ("No puedes transicionar desde escape!");
	}

	public void ToChopState(){
		Debug.Log ("No puedes transicionar desde escape!");
	}

	public void ToEscapeState(){
		Debug.Log ("You are going from escape to escape!");
	}

	public void ToCaughtState(){
		Debug.Log ("No puedes transicionar desde escape!");
	}

	private void Escape(){
		// Each tick moves 0.08 units and drops alpha by 0.05, so the sprite is fully transparent
		// after 20 ticks, 1.6 units along, while the fish swims on until within 0.15 units.
		if (Vector3.Distance (fish.transform.position, target) >= 0.15f) {
			fish.transform.LookAt (target);
			fish.transform.position += fish.transform.forward * 0.08f;
			alpha -= 0.05f;
			fish.gameObject.GetComponentInChildren<SpriteRenderer> ().color = new Color (1.0f, 1.0f, 1.0f, alpha);
		} else {
			fish.FishEscaped ();
		}
	}
}


public class FishShadowScript : MonoBehaviour{

	[HideInInspector]
	public PatrolState patrolState;
	[HideInInspector]
	public ApproachState approachState;
	[HideInInspector]
	public TauntState tauntState;
	[HideInInspector]
	public ChopState chopState;
	[HideInInspector]
	public EscapeState escapeState;
	[HideInInspector]
	public CaughtState caughtState;
	[HideInInspector]
	public IFishState currentState;
	[HideInInspector]
	public Vector3[] wayPoints;
	[HideInInspector]
	public GameObject bait;
	public bool isFishable;
	/// <summary>
	/// Set by the BAIT_RETRIEVED message; the states read and clear it.
	/// </summary>
	public bool baitRetrieved;

	/// <summary>
	/// Call once right after instantiation: it subscribes to BAIT_RETRIEVED, builds the states,
	/// copies each child position of the spawn point as a waypoint and starts ticking 0.1 s later.
	/// </summary>
	public void SetFishSpawnPoint(Transform spawnPoint){
		Messenger.AddListener ("BAIT_RETRIEVED", this.BaitRetrieved);

		patrolState = new PatrolState (this);
		approachState = new ApproachState (this);
		tauntState = new TauntState (this);
		chopState = new ChopState (this);
		escapeState = new EscapeState (this);
		caughtState = new CaughtState (this);
		currentState = patrolState;

		wayPoints = new Vector3[spawnPoint.childCount];
		for(int i = 0; i < spawnPoint.childCount; i++){
			wayPoints [i] = spawnPoint.GetChild (i).position;
		}

		this.InvokeRepeating ("UpdateState", 0.1f, 0.05f);
	}

	// Detecta la presencia de un objeto en el area, en este caso seria el anzuelo.
	void OnTriggerEnter(Collider other){
		// From caught or escape the switch only logs, so touching the bait cannot pull the fish
		// out.
		if(other.CompareTag("Bait")){
			bait = other.gameObject;
			currentState.ToApproachState ();
		}
	}

	void UpdateState(){
		currentState.UpdateState ();
	}

	void BaitRetrieved(){
		baitRetrieved = true;
	}

	public void FishCaught(){
		bait.transform.position += Vector3.up * 0.25f;

		// Llamamos a los subscriptores a través del Messenger.
		Messenger.Broadcast("FISH_CAUGHT_OR_ESCAPED");

		string fishPrefabName = "Prefabs/Fishes/"+PrefabNames.Fishes[Random.Range(0, PrefabNames.Fishes.Length)];
		GameObject fish = (GameObject)Instantiate (Resources.Load(fishPrefabName), bait.transform.position, Quaternion.identity);
		fish.transform.parent = bait.transform;

		Object.Destroy (this.gameObject);
	}

	public void FishEscaped(){
		Messenger.Broadcast("FISH_CAUGHT_OR_ESCAPED");
		Object.Destroy (this.gameObject);
	}

	/// <summary>
	/// Unsubscribing keeps Messenger from calling BaitRetrieved on a destroyed object.
	/// </summary>
	void OnDestroy(){
		Messenger.RemoveListener ("BAIT_RETRIEVED", this.BaitRetrieved);
	}
}
