/*
 * Game item that also carries a wood cost, built either from explicit values or from a JSON record
 * whose WoodCost field is read as an int.
 */
using LitJson;

public class BlueprintItem : GameItem
{
    private const string WOOD_COST = "WoodCost";

    public int WoodCost;

    public BlueprintItem(int id, string name, string itemType, string itemRarity, int woodCost) :
       base(id, name, itemType, itemRarity)
    {
        this.WoodCost = woodCost;
    }

    public BlueprintItem(JsonData jsonData) : base(jsonData)
    {
        WoodCost = (int)jsonData[WOOD_COST];
    }
}
