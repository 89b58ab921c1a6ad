/*
 * Reads and writes the list of placed furniture as JSON at a given path. Load returns an empty
 * list when the file is missing, writing that empty list out first. It also returns an empty list
 * when reading fails, and in that case copies the bad file to path + ".bak".
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class HouseGamePersistance : MonoBehaviour, ISaveLoad<FurnitureData> {
    public List<FurnitureData> Load(string path) {
        var furnitures = new List<FurnitureData>();
        try {
            if (File.Exists(path)) {
                furnitures = JsonHelper.FromJsonList<FurnitureData>(File.ReadAllText(path));
            }
            else {
                Save(path, furnitures);
            }
        }
        catch {
            Debug.Log("Algo petó en el load de HouseGamePersistence");
            // The unreadable file is kept beside, since the next save writes over it.
            if (File.Exists(path)) File.Copy(path, path + ".bak", true);
        }
        return furnitures;
    }

    public void Save(string path, List<FurnitureData> list) {
        File.WriteAllText(path, JsonHelper.ToJsonList(list));
    }
}
