/*
 * Analytics key names for resources, tools, purchases, ads and entering the house. Most values
 * match their constant names.
 */
using UnityEngine;

public static class AnalyticsKey {

    public const string INVENTORY = "INVENTORY";
    public const string COINS = "COINS";
    public const string WOOD = "WOOD";
    public const string GEMS = "GEMS";
    public const string BLUE_COINS = "BLUE_COINS";
    public const string AXE = "AXE";
    public const string FISHING_ROD = "FISHING_ROD";
    public const string NET = "NET";
    public const string SHOVEL = "SHOVEL";
    /// <summary>
    /// The three purchase keys send a value spelled "BUYED_", not "BOUGHT_", so anything matching
    /// logged keys must use the value.
    /// </summary>
    public const string BOUGHT_GAME_ITEM = "BUYED_GAME_ITEM";
    public const string BOUGHT_GENERIC_OFFER = "BUYED_GENERIC_OFFER";
    public const string BOUGHT_RESOURCE = "BUYED_RESOURCE";
    public const string AD_WATCHED = "AD_WATCHED";
    public const string TRIED_AD = "TRIED_AD";
    public const string ENTERED_HOUSE = "ENTERED_HOUSE";
}
