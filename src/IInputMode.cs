/*
 * Input mode contract: Initialize hands over the InputManager, and UpdateMode runs the mode's
 * input handling.
 */
using UnityEngine;

public interface IInputMode {

	void Initialize(InputManager inputController);
	void UpdateMode();
}
