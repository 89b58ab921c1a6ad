using System;
using UnityEngine;

[Serializable]
public class FurnitureData {
    public string Id;
    public int FurnitureId;
    public Vector3 Position;
    public int YRotation;

    public FurnitureData(GameObject furniture) {
        var furnitureScript = furniture.GetComponent<Furniture>();
        // Every save gives the piece a fresh Guid and writes it back onto the object, so later
        // updates and removals can find it.
        furnitureScript.Id = Guid.NewGuid().ToString();
        Id = furnitureScript.Id;
        FurnitureId = furnitureScript.FurnitureId;
        var furniturePosition = furniture.GetComponent<Transform>();
        Position = furniturePosition.position;
        // The rotation is stored as a whole number of degrees.
        YRotation = (int) furniturePosition.rotation.eulerAngles.y;
    }
}
