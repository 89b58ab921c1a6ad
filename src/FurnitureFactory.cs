/*
 * Creates furniture prefabs loaded from Resources by item id and places them first at (100, 2, 0),
 * the centre that the decoration input rectangle is built around. The second overload also
 * restores a saved piece's Id, position and yaw, and SpawnFurnitures does this for each entry of a
 * loaded list.
 */
using System.Collections.Generic;
using UnityEngine;

public class FurnitureFactory : MonoBehaviour, IFurnitureFactory {
    public GameObject SpawnFurniture(int furnitureId) {
        var path = "Prefabs/Furnitures/" + furnitureId;
        var furniture = (GameObject) Instantiate(Resources.Load(path), new Vector3(100f, 2f, 0), Quaternion.identity);
        return furniture;
    }

    public void SpawnFurniture(string id, int furnitureId, Vector3 position, int yRotation) {
        var furniture = SpawnFurniture(furnitureId);
        furniture.GetComponent<Furniture>().Id = id;
        furniture.transform.position = position;
        furniture.transform.rotation = Quaternion.Euler(0, yRotation, 0);
    }

    public void SpawnFurnitures(List<FurnitureData> furnitures) {
        foreach(var furniture in furnitures) {
            SpawnFurniture(furniture.Id, furniture.FurnitureId, furniture.Position, furniture.YRotation);
        }
    }
}
