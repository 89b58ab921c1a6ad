/*
 * Text keys kept as static readonly strings whose values match their field names, so callers refer
 * to a field rather than repeat the literal.
 */
using UnityEngine;

public static class TextKeys
{
	/// <summary>
	/// Because these are static readonly rather than const, their values are read at run time and
	/// not copied into calling code.
	/// </summary>
	public static readonly string 	NO_COINS_RESOURCE    = "NO_COINS_RESOURCE";
	public static readonly string 	NO_WOOD_RESOURCE	 = "NO_WOOD_RESOURCE";
	public static readonly string 	NO_GEMS_RESOURCE     = "NO_GEMS_RESOURCE";
	public static readonly string 	NO_BLUE_COINS_RESOURCE = "NO_BLUE_COINS_RESOURCE";
	public static readonly string 	NO_KEY		    	 = "NO_KEY";
	/// <summary>
	/// CHEST_NEEDS_INVENTORY_SPACE and NEED_INVENTORY_SPACE are separate keys, so changing the text
	/// of one leaves the other alone.
	/// </summary>
	public static readonly string 	CHEST_NEEDS_INVENTORY_SPACE   = "CHEST_NEEDS_INVENTORY_SPACE";
	public static readonly string 	NO_ENERGY		   	 = "NO_ENERGY";
	public static readonly string 	NO_WOOD		     	 = "NO_WOOD";
	public static readonly string 	NO_DROP		     	 = "NO_DROP";
	public static readonly string   NEED_INVENTORY_SPACE = "NEED_INVENTORY_SPACE";
	public static readonly string 	CHEST_SPAWNED		 = "CHEST_SPAWNED";
	public static readonly string	SOMETHING_WENT_WRONG = "SOMETHING_WENT_WRONG";
	/// <summary>
	/// ACQUIRED_GEMS and OBTAINED_GEMS are distinct keys despite their similar wording.
	/// </summary>
	public static readonly string	ACQUIRED_BLUE_COINS  = "ACQUIRED_BLUE_COINS";
	public static readonly string	ACQUIRED_WOOD_STICKS = "ACQUIRED_WOOD_STICKS";
	public static readonly string	ACQUIRED_GEMS = "ACQUIRED_GEMS";
	public static readonly string	OBTAINED_GEMS = "OBTAINED_GEMS";
	/// <summary>
	/// These differ from resource ids such as "COIN_RESOURCE" passed to the resources manager, so
	/// the two kinds of name are not interchangeable.
	/// </summary>
	public static readonly string	GEMS = "GEMS";
	public static readonly string	COINS = "COINS";
	public static readonly string	WOOD = "WOOD";
	public static readonly string	SELL_ITEM = "SELL_ITEM";
	public static readonly string	BUY_ITEM = "BUY_ITEM";
	public static readonly string	CANT_USE_IT = "CANT_USE_IT";
	public static readonly string	FISH_CAUGHT = "FISH_CAUGHT";
	public static readonly string	BUTTERFLY_CAUGHT = "BUTTERFLY_CAUGHT";
	public static readonly string	ITEM_FOUND = "ITEM_FOUND";
	public static readonly string	AVAILABLE = "AVAILABLE";
	public static readonly string	MAX_HOUSE_LEVEL = "MAX_HOUSE_LEVEL";
	public static readonly string	MAX_ENERGY_CAPACITY = "MAX_ENERGY_CAPACITY";
	public static readonly string	MAX_INVENTORY_CAPACITY = "MAX_INVENTORY_CAPACITY";
}
