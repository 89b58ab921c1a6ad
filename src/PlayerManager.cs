/*
 * Keeps the player's house size, house level, energy totem count, inventory slot count and house
 * wall and floor texture ids. Each change is persisted to PlayerPrefs under the key constants
 * here. Startup loads saved values only when HOUSE_WIDTH exists. For a player with no save,
 * PostStartup sets a 6 by 6 house, which writes that key and asks the house manager to rescale.
 * Changes that affect other systems notify them: a new energy totem refreshes the energy limit,
 * and a new inventory slot broadcasts INVENTORY_CHANGED.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour, IGameManager
{
  public ManagerStatus status { get; private set; }

  private const string HOUSE_LENGTH = "HOUSE_LENGTH";
  private const string HOUSE_WIDTH = "HOUSE_WIDTH";
  private const string ENERGY_TOTEMS = "ENERGY_TOTEMS";
  private const string HOUSE_LEVEL = "HOUSE_LEVEL";
  private const string INVENTORY_SLOTS = "INVENTORY_SLOTS";
  private const string HOUSE_WALLS_TEXTURE = "HOUSE_WALLS_TEXTURE";
  private const string HOUSE_FLOOR_TEXTURE = "HOUSE_FLOOR_TEXTURE";

  private int _energyTotems;
  /// <summary>
  /// These defaults stand when nothing is saved; Load overwrites them.
  /// </summary>
  private int _houseLength = 6;
  private int _houseWidth = 6;
  private int _houseLevel = 1;
  private int _inventorySlots = 15;
  private int _houseWallsTextureId = GameItemId.WALL_1;
  private int _houseFloorTextureId = GameItemId.FLOOR_1;
  public void Startup()
  {
    status = ManagerStatus.Initializing;

    // Check if there is saved data on PlayerPrefs
    if (PlayerPrefs.HasKey(HOUSE_WIDTH))
    {
      // HOUSE_WIDTH serves as the marker of an existing save, because SetNewHouseSize always
      // writes it.
      Load();
    }

    status = ManagerStatus.Started;
  }

  public void PostStartup()
  {
    // Player was still not on game
    if (!PlayerPrefs.HasKey(HOUSE_WIDTH))
    {
      // SetNewHouseSize calls Managers.House.ScaleHouse, so the house manager must be usable by
      // the time PostStartup runs.
      SetNewHouseSize(new Vector2(6, 6));
    }

    status = ManagerStatus.Ready;
  }

  public Vector2 GetHouseSize()
  {
    return new Vector2(_houseLength, _houseWidth);
  }

  public void SetNewHouseSize(Vector2 newSize)
  {
    // The casts truncate toward zero; for example, (6.9, 5.2) becomes length 6 and width 5.
    _houseLength = (int) newSize.x;
    _houseWidth = (int) newSize.y;
    Managers.House.ScaleHouse();

    PlayerPrefs.SetInt(HOUSE_LENGTH, _houseLength);
    PlayerPrefs.SetInt(HOUSE_WIDTH, _houseWidth);
  }

  public void AddEnergyTotem()
  {
    _energyTotems++;
    // The field is updated first, so anything UpdateEnergyLimit reads through GetEnergyTotems
    // already sees the new count.
    Managers.Energy.UpdateEnergyLimit();

    PlayerPrefs.SetInt(ENERGY_TOTEMS, _energyTotems);
  }

  public int GetEnergyTotems()
  {
    return _energyTotems;
  }

  public int GetHouseLevel()
  {
    return _houseLevel;
  }

  public void SetHouseLevel(int level)
  {
    _houseLevel = level;
    PlayerPrefs.SetInt(HOUSE_LEVEL, _houseLevel);
  }

  public void AddInventorySlot()
  {
    _inventorySlots++;

    // Update inventary Ui;
    Messenger.Broadcast("INVENTORY_CHANGED");
    // The broadcast happens after the increment, so listeners calling GetInventorySlots get the
    // new count.
    PlayerPrefs.SetInt(INVENTORY_SLOTS, _inventorySlots);
  }

  public int GetInventorySlots()
  {
    return _inventorySlots;
  }

  // House textures

  public int GetHouseWallsTextureId()
  {
    return _houseWallsTextureId;
  }

  public int GetHouseFloorTextureId()
  {
    return _houseFloorTextureId;
  }

  public void SetHouseWallsTExtureId(int id)
  {
    _houseWallsTextureId = id;
    PlayerPrefs.SetInt(HOUSE_WALLS_TEXTURE, _houseWallsTextureId);
  }

  public void SetHouseFloorTExtureId(int id)
  {
    _houseFloorTextureId = id;
    PlayerPrefs.SetInt(HOUSE_FLOOR_TEXTURE, _houseFloorTextureId);
  }

  private void Load()
  {
    // These three reads fall back to 0 when a key is missing. The later reads instead fall back to
    // the current field values, which are the defaults above.
    _houseLength = PlayerPrefs.GetInt(HOUSE_LENGTH);
    _houseWidth = PlayerPrefs.GetInt(HOUSE_WIDTH);
    _energyTotems = PlayerPrefs.GetInt(ENERGY_TOTEMS);
    _houseLevel = PlayerPrefs.GetInt(HOUSE_LEVEL, _houseLevel);
    _houseWallsTextureId = PlayerPrefs.GetInt(HOUSE_WALLS_TEXTURE, _houseWallsTextureId);
    _houseFloorTextureId = PlayerPrefs.GetInt(HOUSE_FLOOR_TEXTURE, _houseFloorTextureId);

    _inventorySlots = PlayerPrefs.GetInt(INVENTORY_SLOTS);

    // Old game saved only player 10
    if (_inventorySlots < 15)
    {
      // A missing key also reads as 0 and is raised. For example, a saved 10 or 0 becomes 15 and
      // is written back, while 17 is kept.
      _inventorySlots = 15;
      PlayerPrefs.SetInt(INVENTORY_SLOTS, _inventorySlots);
    }
  }
}
