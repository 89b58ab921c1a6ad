/*
 * Steps of decorating with furniture: select an object, move it to a position, place one by id,
 * rotate, store, and confirm or cancel.
 */
using UnityEngine;

public interface IDecorationHandler {
	void Select(GameObject furniture);
	void Move(Vector3 newPosition);
	void Place(int furnitureId);
	void Rotate();
	void Store();
	void Confirm();
	void Cancel();
}
