/*
 * UI state contract. Initialize hands over the UIStateManager, UpdateStatus runs the current
 * state, and four methods request a switch to the exterior, interior, select or move state.
 */
using UnityEngine;

public interface IUIState  {

	void Initialize (UIStateManager uIManager);
	void UpdateStatus ();
	void ToExteriorState();
	void ToInteriorState ();
	void ToSelectState ();
	void ToMoveState ();
}
