/*
 * Visual feedback while placing furniture: attach a shadow to a furniture object, detach it, and
 * report as a bool whether the furniture can be placed.
 */
using UnityEngine;

public interface IDecorationFeedback {
	void AttachShadow(GameObject furniture);
	void DetachShadow();
	bool IsFurniturePlaceable();
}
