/*
 * Resource kind names for coins, gems, wood and blue coins. The values equal their names and
 * differ from the display names in InventoryResources.
 */
using UnityEngine;

public static class ResourceType {

	public const string COIN_RESOURCE = "COIN_RESOURCE";
	public const string GEM_RESOURCE = "GEM_RESOURCE";
	public const string WOOD_RESOURCE = "WOOD_RESOURCE";
	public const string BLUE_COIN_RESOURCE =  "BLUE_COIN_RESOURCE";
}
