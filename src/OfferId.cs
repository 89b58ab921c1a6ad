/*
 * Ids of shop offers. Furniture and blueprint offers reuse the GameItemId values, so for those the
 * offer id and item id are the same number. Every other offer has its own numbering by region:
 * 3000s for random items, energy and inventory capacity; 4000s for storage chest and house; 5000s
 * for resources; 6000s for trophies. Within this class every value is distinct, but many equal
 * GameItemId values for other things: OfferId.MAP and GameItemId.FISH_1 are both 3000. So the two
 * sets must not be mixed.
 */
using UnityEngine;

public static class OfferId {
	
	#region Furnitures

	/// <summary>
	/// Same as GameItemId FURNITURE_1 to FURNITURE_30, 1000 to 1029, so these fall inside
	/// GameConstants' furniture offer bounds.
	/// </summary>
	public const int FURNITURE_1 = GameItemId.FURNITURE_1;
	public const int FURNITURE_2 = GameItemId.FURNITURE_2;
	public const int FURNITURE_3 = GameItemId.FURNITURE_3;
	public const int FURNITURE_4 = GameItemId.FURNITURE_4;
	public const int FURNITURE_5 = GameItemId.FURNITURE_5;
	public const int FURNITURE_6 = GameItemId.FURNITURE_6;
	public const int FURNITURE_7 = GameItemId.FURNITURE_7;
	public const int FURNITURE_8 = GameItemId.FURNITURE_8;
	public const int FURNITURE_9 = GameItemId.FURNITURE_9;
	public const int FURNITURE_10 = GameItemId.FURNITURE_10;
	public const int FURNITURE_11 = GameItemId.FURNITURE_11;
	public const int FURNITURE_12 = GameItemId.FURNITURE_12;
	public const int FURNITURE_13 = GameItemId.FURNITURE_13;
	public const int FURNITURE_14 = GameItemId.FURNITURE_14;
	public const int FURNITURE_15 = GameItemId.FURNITURE_15;
	public const int FURNITURE_16 = GameItemId.FURNITURE_16;
	public const int FURNITURE_17 = GameItemId.FURNITURE_17;
	public const int FURNITURE_18 = GameItemId.FURNITURE_18;
	public const int FURNITURE_19 = GameItemId.FURNITURE_19;
	public const int FURNITURE_20 = GameItemId.FURNITURE_20;
	public const int FURNITURE_21 = GameItemId.FURNITURE_21;
	public const int FURNITURE_22 = GameItemId.FURNITURE_22;
	public const int FURNITURE_23 = GameItemId.FURNITURE_23;
	public const int FURNITURE_24 = GameItemId.FURNITURE_24;
	public const int FURNITURE_25 = GameItemId.FURNITURE_25;
	public const int FURNITURE_26 = GameItemId.FURNITURE_26;
	public const int FURNITURE_27 = GameItemId.FURNITURE_27;
	public const int FURNITURE_28 = GameItemId.FURNITURE_28;
	public const int FURNITURE_29 = GameItemId.FURNITURE_29;
	public const int FURNITURE_30 = GameItemId.FURNITURE_30;

	#endregion

	#region Blueprints

	/// <summary>
	/// Same as GameItemId BLUEPRINT_1 to BLUEPRINT_30, 2000 to 2029, inside GameConstants'
	/// blueprint offer bounds.
	/// </summary>
	public const int BLUEPRINT_1 = GameItemId.BLUEPRINT_1;
	public const int BLUEPRINT_2 = GameItemId.BLUEPRINT_2;
	public const int BLUEPRINT_3 = GameItemId.BLUEPRINT_3;
	public const int BLUEPRINT_4 = GameItemId.BLUEPRINT_4;
	public const int BLUEPRINT_5 = GameItemId.BLUEPRINT_5;
	public const int BLUEPRINT_6 = GameItemId.BLUEPRINT_6;
	public const int BLUEPRINT_7 = GameItemId.BLUEPRINT_7;
	public const int BLUEPRINT_8 = GameItemId.BLUEPRINT_8;
	public const int BLUEPRINT_9 = GameItemId.BLUEPRINT_9;
	public const int BLUEPRINT_10 = GameItemId.BLUEPRINT_10;
	public const int BLUEPRINT_11 = GameItemId.BLUEPRINT_11;
	public const int BLUEPRINT_12 = GameItemId.BLUEPRINT_12;
	public const int BLUEPRINT_13 = GameItemId.BLUEPRINT_13;
	public const int BLUEPRINT_14 = GameItemId.BLUEPRINT_14;
	public const int BLUEPRINT_15 = GameItemId.BLUEPRINT_15;
	public const int BLUEPRINT_16 = GameItemId.BLUEPRINT_16;
	public const int BLUEPRINT_17 = GameItemId.BLUEPRINT_17;
	public const int BLUEPRINT_18 = GameItemId.BLUEPRINT_18;
	public const int BLUEPRINT_19 = GameItemId.BLUEPRINT_19;
	public const int BLUEPRINT_20 = GameItemId.BLUEPRINT_20;
	public const int BLUEPRINT_21 = GameItemId.BLUEPRINT_21;
	public const int BLUEPRINT_22 = GameItemId.BLUEPRINT_22;
	public const int BLUEPRINT_23 = GameItemId.BLUEPRINT_23;
	public const int BLUEPRINT_24 = GameItemId.BLUEPRINT_24;
	public const int BLUEPRINT_25 = GameItemId.BLUEPRINT_25;
	public const int BLUEPRINT_26 = GameItemId.BLUEPRINT_26;
	public const int BLUEPRINT_27 = GameItemId.BLUEPRINT_27;
	public const int BLUEPRINT_28 = GameItemId.BLUEPRINT_28;
	public const int BLUEPRINT_29 = GameItemId.BLUEPRINT_29;
	public const int BLUEPRINT_30 = GameItemId.BLUEPRINT_30;

	#endregion

	#region Random Items

	/// <summary>
	/// Random item offers take 3000 to 3004. OfferId.MAP is 3000 while GameItemId.MAP is 5001, so
	/// the offer number can't stand in for the item id.
	/// </summary>
	public const int MAP = 3000;
	public const int LUCKY_KEY = 3001;
	public const int PREMIUM_LUCKY_CHEST = 3002;
	public const int INSECT_BAIT = 3003;
	public const int FISH_BAIT = 3004;

	#endregion

	#region Boosters

	/// <summary>
	/// The booster region is split: inventory capacity uses 3007, right after the energy offers,
	/// while storage chest uses 4000.
	/// </summary>
	public const int INVENTORY_CAPACITY = 3007;
	public const int STORAGE_CHEST = 4000;

	#endregion

	#region House Offers

	/// <summary>
	/// House offers run from 4001 to 4005, with floors and walls alternating: floor 1 is 4002, wall
	/// 1 4003, floor 2 4004, wall 2 4005.
	/// </summary>
	public const int HOUSE_REFORM = 4001;
	public const int FLOOR_1 = 4002;
	public const int WALL_1 = 4003;
	public const int FLOOR_2 = 4004;
	public const int WALL_2 = 4005;

	#endregion

	#region Energy Offers

	/// <summary>
	/// The energy ids 3005 and 3006 sit between the random-item offers and INVENTORY_CAPACITY.
	/// </summary>
	public const int ENERGY_REFILL = 3005;
	public const int ENERGY_CAPACITY = 3006;

	#endregion

	#region Coins Offers

	/// <summary>
	/// Resource offers run in one sequence from 5000: coins 5000 to 5004, wood 5005 to 5009, blue
	/// coins 5010 to 5012.
	/// </summary>
	public const int COIN_OFFER_1 = 5000;
	public const int COIN_OFFER_2 = 5001;
	public const int COIN_OFFER_3 = 5002;
	public const int COIN_OFFER_4 = 5003;
	public const int COIN_OFFER_5 = 5004;

	#endregion

	#region Wood Offers

	public const int WOOD_OFFER_1 = 5005;
	public const int WOOD_OFFER_2 = 5006;
	public const int WOOD_OFFER_3 = 5007;
	public const int WOOD_OFFER_4 = 5008;
	public const int WOOD_OFFER_5 = 5009;

	#endregion

	#region Blue Coins Offers

	public const int BLUE_COIN_OFFER_1 = 5010;
	public const int BLUE_COIN_OFFER_2 = 5011;
	public const int BLUE_COIN_OFFER_3 = 5012;

	#endregion
	
	#region Trophies

	/// <summary>
	/// Twenty trophy offers, from 6000 to 6019. Fish and insect trophies alternate from 6007:
	/// FISH_3 is 6011 and INSECT_3 is 6012. None equals its GameItemId; GameItemId.FISH_3, for
	/// example, is 3002.
	/// </summary>
	public const int BANANA = 6000;
	public const int COCONUT = 6001;
	public const int SKULL = 6002;
	public const int BLUE_ROCK = 6003;
	public const int WOOD_STICKS = 6004;
	public const int SHELL = 6005;
	public const int RUBY = 6006;
	public const int FISH_1 = 6007;
	public const int INSECT_1 = 6008;
	public const int FISH_2 = 6009;
	public const int INSECT_2 = 6010;
	public const int FISH_3 = 6011;
	public const int INSECT_3 = 6012;
	public const int FISH_4 = 6013;
	public const int INSECT_4 = 6014;
	public const int FISH_5 = 6015;
	public const int INSECT_5 = 6016;
	public const int PIRATE_SOUL = 6017;
	public const int GOLDEN_SHELL = 6018;
	public const int LUCKY_CHEST = 6019;
	
	#endregion
}
