/// <summary>
/// Holds analytics event names as string constants so every caller uses one spelling per event.
/// Callers get each constant's string value, and for the three BOUGHT_ entries that value differs
/// from the constant's own name.
/// </summary>
public static class AnalyticsEvent{
    public const string GAME_START = "GAME_START";
    public const string GAME_ENDED = "GAME_ENDED";

    public const string USED_AXE = "USED_AXE";
    public const string USED_FISHING_ROD = "USED_FISHING_ROD";
    public const string USED_INSECT_NET = "USED_INSECT_NET";
    public const string USED_SHOVEL = "USED_SHOVEL";

    public const string BOUGHT_GAME_ITEM = "BUYED_GAME_ITEM";
    public const string BOUGHT_GENERIC_OFFER = "BUYED_GENERIC_OFFER";
    public const string BOUGHT_RESOURCE = "BUYED_RESOURCE";
    public const string AD_WATCHED = "AD_WATCHED";
    public const string TRIED_AD = "TRIED_AD";
    public const string ENTERED_HOUSE = "ENTERED_HOUSE";
}
