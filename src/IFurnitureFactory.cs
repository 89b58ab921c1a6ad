/*
 * Creates furniture objects. One overload builds a furniture object from its id and returns it.
 * One places a furniture with a string id at a position and an integer y-rotation. One spawns a
 * whole list of FurnitureData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IFurnitureFactory {
	GameObject SpawnFurniture(int furnitureId);
	void SpawnFurniture(String id, int furnitureId, Vector3 position, int yRotation);
	void SpawnFurnitures(List<FurnitureData> furnitures);
}
