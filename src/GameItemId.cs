/*
 * Numeric ids for game items, laid out in blocks of thousands by kind: furniture 1000s, blueprints
 * 2000s, fish 3000s, insects 4000s, other items 5000s, floors 6000s, walls 7000s. Within a block,
 * ids rise by one from the block start. So an id divided by 1000 gives its block: 4003 / 1000 = 4,
 * the insect block. None of these ids is 0, the GameConstants.NO_ITEM value.
 */
using UnityEngine;

public static class GameItemId {

	/// <summary>
	/// Furniture ids run from 1000 to 1029, matching the MIN and MAX furniture shop-offer bounds in
	/// GameConstants.
	/// </summary>
	public const int FURNITURE_1 = 1000;
	public const int FURNITURE_2 = 1001;
	public const int FURNITURE_3 = 1002;
	public const int FURNITURE_4 = 1003;
	public const int FURNITURE_5 = 1004;
	public const int FURNITURE_6 = 1005;
	public const int FURNITURE_7 = 1006;
	public const int FURNITURE_8 = 1007;
	public const int FURNITURE_9 = 1008;
	public const int FURNITURE_10 = 1009;
	public const int FURNITURE_11 = 1010;
	public const int FURNITURE_12 = 1011;
	public const int FURNITURE_13 = 1012;
	public const int FURNITURE_14 = 1013;
	public const int FURNITURE_15 = 1014;
	public const int FURNITURE_16 = 1015;
	public const int FURNITURE_17 = 1016;
	public const int FURNITURE_18 = 1017;
	public const int FURNITURE_19 = 1018;
	public const int FURNITURE_20 = 1019;
	public const int FURNITURE_21 = 1020;
	public const int FURNITURE_22 = 1021;
	public const int FURNITURE_23 = 1022;
	public const int FURNITURE_24 = 1023;
	public const int FURNITURE_25 = 1024;
	public const int FURNITURE_26 = 1025;
	public const int FURNITURE_27 = 1026;
	public const int FURNITURE_28 = 1027;
	public const int FURNITURE_29 = 1028;
	public const int FURNITURE_30 = 1029;

	/// <summary>
	/// Blueprint N sits exactly 1000 above furniture N: BLUEPRINT_7 is 2006 and FURNITURE_7 is
	/// 1006. The block 2000 to 2029 matches GameConstants' blueprint bounds.
	/// </summary>
	public const int BLUEPRINT_1 = 2000;
	public const int BLUEPRINT_2 = 2001;
	public const int BLUEPRINT_3 = 2002;
	public const int BLUEPRINT_4 = 2003;
	public const int BLUEPRINT_5 = 2004;
	public const int BLUEPRINT_6 = 2005;
	public const int BLUEPRINT_7 = 2006;
	public const int BLUEPRINT_8 = 2007;
	public const int BLUEPRINT_9 = 2008;
	public const int BLUEPRINT_10 = 2009;
	public const int BLUEPRINT_11 = 2010;
	public const int BLUEPRINT_12 = 2011;
	public const int BLUEPRINT_13 = 2012;
	public const int BLUEPRINT_14 = 2013;
	public const int BLUEPRINT_15 = 2014;
	public const int BLUEPRINT_16 = 2015;
	public const int BLUEPRINT_17 = 2016;
	public const int BLUEPRINT_18 = 2017;
	public const int BLUEPRINT_19 = 2018;
	public const int BLUEPRINT_20 = 2019;
	public const int BLUEPRINT_21 = 2020;
	public const int BLUEPRINT_22 = 2021;
	public const int BLUEPRINT_23 = 2022;
	public const int BLUEPRINT_24 = 2023;
	public const int BLUEPRINT_25 = 2024;
	public const int BLUEPRINT_26 = 2025;
	public const int BLUEPRINT_27 = 2026;
	public const int BLUEPRINT_28 = 2027;
	public const int BLUEPRINT_29 = 2028;
	public const int BLUEPRINT_30 = 2029;

	/// <summary>
	/// Five ids each for fish and insects: 3000 to 3004 and 4000 to 4004.
	/// </summary>
	public const int FISH_1 = 3000;
	public const int FISH_2 = 3001;
	public const int FISH_3 = 3002;
	public const int FISH_4 = 3003;
	public const int FISH_5 = 3004;
	public const int INSECT_1 = 4000;
	public const int INSECT_2 = 4001;
	public const int INSECT_3 = 4002;
	public const int INSECT_4 = 4003;
	public const int INSECT_5 = 4004;

	/// <summary>
	/// Mixed block from 5000 to 5015 holding chests, map, key, baits and found objects. These ids
	/// are unrelated to the OfferId numbers of the same names: BANANA is 5003 here but
	/// OfferId.BANANA is 6000.
	/// </summary>
	public const int LUCKY_CHEST = 5000;
	public const int MAP = 5001;
	public const int LUCKY_KEY = 5002;
	
	public const int BANANA = 5003;
	public const int COCONUT = 5004;
	public const int PREMIUM_LUCKY_CHEST = 5005;
	public const int INSECT_BAIT = 5006;
	public const int FISH_BAIT = 5007;
	public const int SKULL = 5008;
	public const int STORAGE_CHEST = 5009;
	public const int BLUE_ROCK = 5010;
	public const int WOOD_STICKS = 5011;
	public const int SHELL = 5012;
	public const int RUBY = 5013;
	public const int PIRATE_SOUL = 5014;
	public const int GOLDEN_SHELL = 5015;

	/// <summary>
	/// Floor and wall ids each get their own thousands block. They differ from the floor and wall
	/// offer ids, 4002 to 4005, in OfferId.
	/// </summary>
	public const int FLOOR_1 = 6000;
	public const int FLOOR_2 = 6001;
	public const int WALL_1 = 7000;
	public const int WALL_2 = 7001;
}
