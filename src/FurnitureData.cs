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
        // A piece saved before keeps its Id; a new one gets a fresh Guid, written back onto the
        // object so later updates and removals can find it.
        if (string.IsNullOrEmpty(furnitureScript.Id)) {
            furnitureScript.Id = Guid.NewGuid().ToString();
        }
        Id = furnitureScript.Id;
        FurnitureId = furnitureScript.FurnitureId;
        var furniturePosition = furniture.GetComponent<Transform>();
        Position = furniturePosition.position;
        // The rotation is stored as a whole number of degrees, rounded so 89.99 is kept as 90.
        YRotation = Mathf.RoundToInt(furniturePosition.rotation.eulerAngles.y);
    }
}
