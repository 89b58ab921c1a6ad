/*
 * Adjusts a furniture object: NewFurniture hands over the object to work on, and Rotate and Move
 * change its placement.
 */
using UnityEngine;

public interface IFurnitureTransform {
	void NewFurniture(GameObject furniture);
	void Rotate();
	void Move(Vector3 newPosition);
}
