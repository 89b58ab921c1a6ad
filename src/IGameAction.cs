/*
 * An action the character can perform: Startup receives the character's Transform, and Do carries
 * out the action.
 */
using UnityEngine;

public interface IGameAction  {
	
	void Startup(Transform characterTransform);
	void Do();
}
