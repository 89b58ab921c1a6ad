/*
 * Key strings for sound effects, each value equal to its constant name. They cover tool actions,
 * buying and selling, inventory drops, rewards, errors, fish bites and UI pops.
 */
using UnityEngine;

public static class GameSound {
	
	public const string DROP_SOUND = "DROP_SOUND";
	public const string BAIT_PLOP = "BAIT_PLOP";
	public const string BUYING_SOUND = "BUYING_SOUND";
	public const string SELLING_SOUND = "SELLING_SOUND";
	public const string GRAB_ITEM_SOUND = "GRAB_ITEM_SOUND";
	public const string NET_SOUND = "NET_SOUND";
	public const string REEL_SOUND = "REEL_SOUND";
	public const string REWARD_SOUND = "REWARD_SOUND";
	public const string SHOVEL_SOUND = "SHOVEL_SOUND";
	/// <summary>
	/// Three separate wood-chop keys, numbered 1 to 3, so a chop can play any one of them.
	/// </summary>
	public const string WOOD_CHOP_SOUND_1 = "WOOD_CHOP_SOUND_1";
	public const string WOOD_CHOP_SOUND_2 = "WOOD_CHOP_SOUND_2";
	public const string WOOD_CHOP_SOUND_3 = "WOOD_CHOP_SOUND_3";
	public const string INVENTORY_DROP_SOUND = "INVENTORY_DROP_SOUND"; 
	public const string ERROR_SOUND = "ERROR_SOUND";
	public const string FISH_BITE_SOUND = "FISH_BITE_SOUND";
	public const string GUI_POP = "GUI_POP";

}
