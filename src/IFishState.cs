/*
 * State contract for fish behavior. UpdateState runs the current state, and each To...State method
 * asks to switch to patrol, approach, taunt, chop, escape or caught.
 */
using UnityEngine;

public interface IFishState  {

	void UpdateState();
	void ToPatrolState();
	void ToApproachState();
	void ToTauntState();
	void ToChopState();
	void ToEscapeState();
	void ToCaughtState();
}
