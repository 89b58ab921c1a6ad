/*
 * Holds the saved furniture list for the house and keeps the JSON file in step with it. Startup
 * loads the file from the persistent data folder and spawns every piece. Each add, update and
 * remove then rewrites the whole file. Entries are matched to objects by the Furniture Id string,
 * which FurnitureData assigns on the first add. Texture changes are passed on to HouseModifier:
 * the old texture goes back to the inventory and the player records the new id.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(HouseModifier))]
[RequireComponent(typeof(FurnitureFactory))]
[RequireComponent(typeof(HouseGamePersistance))]
public class HouseManager : MonoBehaviour, IGameManager {
    public ManagerStatus status { get; private set; }

    ISaveLoad<FurnitureData> _gamePersistence;
    IFurnitureFactory _furnitureFactory;
    HouseModifier _houseModifier;

    private List<FurnitureData> _furnitures = new List<FurnitureData>();
    private string _fileName = "/DecorationData.json";

    /// <summary>
    /// Built in Startup, and every Save uses it, so Startup must run first.
    /// </summary>
    string _filePath;


    public void Startup() {
        status = ManagerStatus.Initializing;
        _filePath = Application.persistentDataPath + _fileName;
        _gamePersistence = GetComponent<ISaveLoad<FurnitureData>>();
        _furnitureFactory = GetComponent<IFurnitureFactory>();
        _houseModifier = GetComponent<HouseModifier>();
        _furnitures = _gamePersistence.Load(_filePath);
        _furnitureFactory.SpawnFurnitures(_furnitures);
        status = ManagerStatus.Started;
    }

    public void PostStartup() {
        status = ManagerStatus.Ready;
    }

    public void AddFurniture(GameObject furniture) {
        _furnitures.Add(new FurnitureData(furniture));
        _gamePersistence.Save(_filePath, _furnitures);
    }

    public void UpdateFurniture(GameObject furniture) {
        var furnitureId = furniture.GetComponent<Furniture>().Id;
        var furnitureTransform = furniture.GetComponent<Transform>();
        // Single throws unless exactly one entry has this Id, so the piece must have been added
        // before it can be updated.
        FurnitureData furnitureData = _furnitures.Where(furniture => furniture.Id.Equals(furnitureId)).Single();
        furnitureData.Position = furnitureTransform.position;
        // The yaw is rounded to whole degrees, just as FurnitureData does when it is created.
        furnitureData.YRotation = Mathf.RoundToInt(furnitureTransform.rotation.eulerAngles.y);
        var index = _furnitures.FindIndex(furnitureOnList => furnitureOnList.Id.Equals(furnitureData.Id));
        _furnitures[index] = furnitureData;
        _gamePersistence.Save(_filePath, _furnitures);
    }
    public void RemoveFurniture(GameObject furniture) {
        var furnitureId = furniture.GetComponent<Furniture>().Id;
        // Removes the first entry with a matching Id and stops at once, so the loop never goes on
        // over a changed list. With no match, the list stays the same but is still saved.
        foreach(FurnitureData furnitureData in _furnitures) {
            if(furnitureData.Id == furnitureId){
                _furnitures.Remove(furnitureData);
                break;
            }
        }
        _gamePersistence.Save(_filePath, _furnitures);
    }

    public void ScaleHouse() {
        _houseModifier.ScaleHouse();
    }

    /// <summary>
    /// Puts the saved floor and wall textures on the house, without touching the inventory.
    /// </summary>
    public void ApplySavedTextures() {
        _houseModifier.ApplyFloorTexture(Managers.Player.GetHouseFloorTextureId());
        _houseModifier.ApplyWallsTexture(Managers.Player.GetHouseWallsTextureId());
    }

    public void ApplyFloorTexture(int floorTextureId) {
        // The texture being replaced goes back to the inventory before the new one is applied and
        // stored. The new texture's item is not taken out here.
        Managers.Inventory.AddItem(Managers.Player.GetHouseFloorTextureId());
        _houseModifier.ApplyFloorTexture(floorTextureId);
        Managers.Player.SetHouseFloorTExtureId(floorTextureId);
    }

    public void ApplyWallTexture(int wallsTextureId) {
        Managers.Inventory.AddItem(Managers.Player.GetHouseWallsTextureId());
        _houseModifier.ApplyWallsTexture(wallsTextureId);
        Managers.Player.SetHouseWallsTExtureId(wallsTextureId);
    }
}
