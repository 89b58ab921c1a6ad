/// <summary>
/// Type names for items, from standard items to baits, house decor and conversion items.
/// WALL_PAPER_ITEM's value is "WALLPAPER_ITEM", without the underscore in its name, so string
/// matches must use the value.
/// </summary>
public static class ItemType {

	public const string STANDARD_ITEM  = "STANDARD_ITEM";
	public const string BLUEPRINT_ITEM = "BLUEPRINT_ITEM";
	public const string FURNITURE_ITEM = "FURNITURE_ITEM";
	public const string MAP_ITEM	= "MAP_ITEM";
	public const string CHEST_ITEM = "CHEST_ITEM";
	public const string PREMIUM_CHEST_ITEM = "PREMIUM_CHEST_ITEM";
	public const string INSECT_BAIT_ITEM = "INSECT_BAIT_ITEM";
	public const string FISH_BAIT_ITEM = "FISH_BAIT_ITEM";
	public const string WALL_PAPER_ITEM = "WALLPAPER_ITEM";
	public const string FLOOR_CARPET_ITEM = "FLOOR_CARPET_ITEM";
	public const string CONVERSION_ITEM = "CONVERSION_ITEM";
}
