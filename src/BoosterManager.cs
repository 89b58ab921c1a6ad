/*
 * Keeps the list of boosters and saves it through the sibling ISaveLoad component, to a fixed file
 * under persistentDataPath. Startup must run before any other call, since it sets the path and the
 * persistence reference. Each add or remove is saved at once.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(BoosterGamePersistence))]
public class BoosterManager : MonoBehaviour, IGameManager {

    #region Members
    public ManagerStatus status { get; private set; }

    private ISaveLoad<Booster> _gamePersistence;
    private string _filePath;
    private List<Booster> _boosters = new List<Booster>();

    private string _fileName = "/BoostersData.json";
    #endregion

    #region Public Methods
    public void Startup() {
        status = ManagerStatus.Initializing;
        _filePath = Application.persistentDataPath + _fileName;
        _gamePersistence = GetComponent<ISaveLoad<Booster>>();
        _boosters = _gamePersistence.Load(_filePath);
        status = ManagerStatus.Started;
    }

    public void PostStartup() {
        status = ManagerStatus.Ready;
    }

    /// <summary>
    /// Returns the live list, not a copy. Ended boosters are dropped only on load, so entries here
    /// may already have passed their time.
    /// </summary>
    public List<Booster> GetActiveBoosters() {
        return _boosters;
    }

    /// <summary>
    /// The index refers to the list from GetActiveBoosters, which is this same object. An
    /// out-of-range index throws ArgumentOutOfRangeException before anything is saved.
    /// </summary>
    public void RemoveBooster(int index) {
        _boosters.RemoveAt(index);
        _gamePersistence.Save(_filePath, _boosters);
    }

    public void UseInsectBait() {
        AddNewBooster(GameItemId.INSECT_BAIT, 5);
    }

    public void UseFishBait() {
        AddNewBooster(GameItemId.FISH_BAIT, 5);
    }

    /// <summary>
    /// Both baits call this with 5 minutes from now; BOOSTER_ACTIVATED is broadcast only after the
    /// save.
    /// </summary>
    private void AddNewBooster(int boosterId, float minutes) {
        _boosters.Add(new Booster(boosterId, minutes));
        _gamePersistence.Save(_filePath, _boosters);

        Messenger.Broadcast("BOOSTER_ACTIVATED");
    }
    #endregion
}
