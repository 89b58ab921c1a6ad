/*
 * Three rarity levels for items: basic, rare and exotic, each value equal to its name.
 */
using UnityEngine;

public static class ItemRarity {

	public const string BASIC_RARITY = "BASIC_RARITY";
	public const string RARE_RARITY = "RARE_RARITY";
	public const string EXOTIC_RARITY = "EXOTIC_RARITY";
}
