/*
 * Reads and writes the booster list as JSON at a given path. Load keeps only boosters whose end
 * time is still in the future, and when the file is missing it writes an empty list so the file
 * exists afterwards. Save writes the whole list each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class BoosterGamePersistence : MonoBehaviour, ISaveLoad<Booster> {

    #region Public Methods
    public List<Booster> Load(string path) {
        List<Booster> result = new List<Booster>();
        try {
            if (File.Exists(path)) {
                result = FilterList(JsonHelper.FromJsonList<Booster>(File.ReadAllText(path)));
            }
            else {
                Save(path, result);
            }
        }
        catch {
            Debug.Log("Algo petó en el load de HouseGamePersistence");
            // The unreadable file is kept beside, since the next save writes over it.
            if (File.Exists(path)) File.Copy(path, path + ".bak", true);
        }
        return result;
    }

    public void Save(string path, List<Booster> list) {
        foreach (Booster booster in list) {
            Debug.Log("El tiempo del booster a guardar es: " + booster.BoosterTime);
        }
        File.WriteAllText(path, JsonHelper.ToJsonList<Booster>(list));
    }

    private List<Booster> FilterList(List<Booster> list) {
        List<Booster> boostersToReturn = new List<Booster>();
        foreach (Booster booster in list) {
            // Must run first, because BoosterTime is rebuilt only from the string; ToString keeps
            // whole seconds, so fractions of a second are lost.
            booster.FillDateTime();
            DateTime boosterTimeUtc = booster.BoosterTime;
            // Example: a booster ending 90 s from now gives 90 and is kept; one that ended 10 s
            // ago gives -10 and is dropped. Exactly zero also counts as ended.
            float finishTimeInSeconds = (float)(boosterTimeUtc - DateTime.Now).TotalSeconds;
            if (finishTimeInSeconds > 0)
                boostersToReturn.Add(booster);
        }
        return boostersToReturn;
    }
    #endregion
}
