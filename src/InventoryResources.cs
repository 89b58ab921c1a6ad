/*
 * Names of inventory resources. Unlike the other key classes, the values are written as display
 * text, such as "Blue Coins" with a space.
 */
using UnityEngine;

public static class InventoryResources {

	public const string COINS = "Coins";
	public const string GEMS = "Gems";
	public const string WOOD = "Wood";
	public const string BLUE_COINS = "Blue Coins";
	/// <summary>
	/// Battery and stars have no matching entry in ResourceType, which lists only coins, gems, wood
	/// and blue coins.
	/// </summary>
	public const string BATTERY = "Battery";
	public const string STARS = "Stars";
}
