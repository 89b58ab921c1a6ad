/*
 * Loads every sprite and texture group the UI needs from Resources folders and hands them out by
 * numeric id. Startup fills fourteen lists within one call and marks itself Started. The getters
 * turn an id into a list index by reading its decimal digits. The id scheme and the order of
 * assets in each loaded list together decide which sprite comes back.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// Each list is filled in Startup. A second Startup call appends the same assets again, because
    /// AddRange only adds.
    /// </summary>
    private readonly List<Sprite> inventoryFurnitureAtlas = new List<Sprite>();
    private readonly List<Sprite> inventoryFishAtlas = new List<Sprite>();
    private readonly List<Sprite> inventoryInsectAtlas = new List<Sprite>();
    private readonly List<Sprite> inventoryBlueprintAtlas = new List<Sprite>();
    private readonly List<Sprite> inventoryMiscAtlas = new List<Sprite>();
    private readonly List<Sprite> inventoryHouseDecoAtlas = new List<Sprite>();
    
    private readonly List<Sprite> shopFurnitureAtlas = new List<Sprite>();
    private readonly List<Sprite> shopBlueprintAtlas = new List<Sprite>();
    private readonly List<Sprite> shopMiscAtlas = new List<Sprite>();
    private readonly List<Sprite> shopHouseDecoAtlas = new List<Sprite>();
    private readonly List<Sprite> shopResourceAtlas = new List<Sprite>();
    
    private readonly List<Texture> _houseFloorTextures = new List<Texture>();
    private readonly List<Texture> _houseWallTextures = new List<Texture>();
    
    private readonly List<Sprite> questResourceRewardAtlas = new List<Sprite>();

    public ManagerStatus status { get; private set; }
    
    public void Startup()
    {
        this.status = ManagerStatus.Initializing;
        
        this.inventoryFurnitureAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Inventory/FurnitureSprites"));
        this.inventoryFishAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Inventory/FishesSprites"));
        this.inventoryInsectAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Inventory/InsectsSprites"));
        this.inventoryBlueprintAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Inventory/BlueprintSprites"));
        this.inventoryMiscAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Inventory/MiscSprites"));
        this.inventoryHouseDecoAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Inventory/HouseDecoSprites"));
        
        this.shopFurnitureAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Shop/FurnitureSprites"));
        this.shopBlueprintAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Shop/BlueprintSprites"));
        this.shopMiscAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Shop/MiscSprites"));
        this.shopHouseDecoAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Shop/HouseDecoSprites"));
        this.shopResourceAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Shop/ResourceSprites"));
        
        this.questResourceRewardAtlas.AddRange(Resources.LoadAll<Sprite>("Atlases/Quest/ResourceRewardAtlas"));
        
        this._houseFloorTextures.AddRange(Resources.LoadAll<Texture>("Atlases/House/FloorTextures"));
        this._houseWallTextures.AddRange(Resources.LoadAll<Texture>("Atlases/House/WallTextures"));
        
        // Loading is synchronous, so the status goes straight to Started within this call.
        this.status = ManagerStatus.Started;
    }
    
    public void PostStartup()
    {
        this.status = ManagerStatus.Ready;
    }

    #region Inventory

    /// <summary>
    /// Decodes id in decimal: the first two digits pick the atlas by comparison with the
    /// SpriteAtlas constants, and the next two index into its list. For 12345 the type is 12 and
    /// the number 34; digits after the fourth are ignored. An id under four digits makes Substring
    /// throw ArgumentOutOfRangeException, and so does a number past the list's end. An unmatched
    /// type returns null.
    /// </summary>
    public Sprite GetInventorySprite(int id)
    {
        //example id = 10000
        var type = int.Parse(id.ToString().Substring(0,2));
        var number = int.Parse(id.ToString().Substring(2,2));
        
        switch (type)
        {
            case SpriteAtlas.INVENTORY_FURNITURE_ATLAS:
                return inventoryFurnitureAtlas[number];
            case SpriteAtlas.INVENTORY_BLUEPRINT_ATLAS:
                //returns a normal blueprint texture for all of them
                return inventoryBlueprintAtlas[0];
            case SpriteAtlas.INVENTORY_FISH_ATLAS:
                return inventoryFishAtlas[number];
            case SpriteAtlas.INVENTORY_INSECT_ATLAS:
                return inventoryInsectAtlas[number];
            case SpriteAtlas.INVENTORY_MISC_ATLAS:
                return inventoryMiscAtlas[number];
            case SpriteAtlas.INVENTORY_HOUSE_DECO_ATLAS:
                return inventoryHouseDecoAtlas[number];
            default:
                return null;
        }
    }
    #endregion

    #region Shop

    /// <summary>
    /// Uses the same two-digit type and two-digit index as GetInventorySprite, but matched against
    /// the shop constants. Blueprints again all map to entry 0, and there is no fish or insect
    /// case.
    /// </summary>
    public Sprite GetShopSprite(int id)
    {
        //example id = 30000
        var type = int.Parse(id.ToString().Substring(0,2));
        var number = int.Parse(id.ToString().Substring(2,2));
        
        switch (type)
        {
            case SpriteAtlas.SHOP_FURNITURE_ATLAS:
                return shopFurnitureAtlas[number];
            case SpriteAtlas.SHOP_BLUEPRINT_ATLAS:
                return shopBlueprintAtlas[0];
            case SpriteAtlas.SHOP_MISC_ATLAS:
                return shopMiscAtlas[number];
            case SpriteAtlas.SHOP_HOUSE_DECO_ATLAS:
                return shopHouseDecoAtlas[number];
            case SpriteAtlas.SHOP_RESOURCES_ATLAS:
                return shopResourceAtlas[number];
            default:
                return null;
        }
    }

    #endregion

    /// <summary>
    /// Uses the same four-digit decoding; the type picks the floor or the wall textures, and any
    /// other type returns null.
    /// </summary>
    public Texture GetHouseTexture(int textureId)
    {
        //exampleId 60000
        var type = int.Parse(textureId.ToString().Substring(0,2));
        var number = int.Parse(textureId.ToString().Substring(2,2));
        
        if (type == SpriteAtlas.HOUSE_FLOOR_ATLAS)
        {
            return _houseFloorTextures[number];
        }
        if (type == SpriteAtlas.HOUSE_WALLS_ATLAS)
        {
            return _houseWallTextures[number];
        }
        return null;
    }

    /// <summary>
    /// Skips the first digit and reads the next two as the index: for 4071 the substring is "07",
    /// giving entry 7. A reward id under three digits makes Substring throw.
    /// </summary>
    public Sprite GetQuestRewardSprite(int rewardId)
    {
        var number = int.Parse(rewardId.ToString().Substring(1,2));
        return questResourceRewardAtlas[number];
    }
}
