/*
 * Numeric atlas ids for inventory, shop and house sprites, in steps of 10. The sets reuse numbers:
 * 10 is both inventory and shop furniture, 30 is inventory fish and shop misc, and 60 is inventory
 * house deco and house floors. So an id only names an atlas together with its set.
 */
using UnityEngine;

public static class SpriteAtlas {

	public const int INVENTORY_FURNITURE_ATLAS = 10;
	public const int INVENTORY_BLUEPRINT_ATLAS = 20;
	public const int INVENTORY_FISH_ATLAS = 30;
	public const int INVENTORY_INSECT_ATLAS = 40;
	public const int INVENTORY_MISC_ATLAS = 50;
	public const int INVENTORY_HOUSE_DECO_ATLAS = 60;
	public const int SHOP_FURNITURE_ATLAS = 10;
	public const int SHOP_BLUEPRINT_ATLAS = 20;
	public const int SHOP_MISC_ATLAS = 30;
    public const int SHOP_HOUSE_DECO_ATLAS = 40;
	public const int SHOP_RESOURCES_ATLAS = 50;
	public const int HOUSE_FLOOR_ATLAS = 60;
	public const int HOUSE_WALLS_ATLAS = 70;
}
