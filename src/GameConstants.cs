/*
 * Bounds for the item-id ranges offered in the shop. Furniture ids start at 1000 and blueprint ids
 * at 2000, and each range runs from its start to start + 29: 30 ids, matching BLUEPRINT_NUMBER.
 */
using UnityEngine;

public static class GameConstants {
	
	public const int NO_ITEM = 0;
	public const int FURNITURE_CORRECTION_NUMBER = 1000;
	public const int BLUEPRINT_NUMBER = 30;
	public const int BLUEPRINT_SERIES_NUMBER = 2000;
	/// <summary>
	/// 1000 + 29 = 1029, the id of GameItemId.FURNITURE_30, so an inclusive check against this
	/// bound covers all 30 furniture items.
	/// </summary>
	public const int MAX_FURNITURE_ID_SHOP_OFFER = FURNITURE_CORRECTION_NUMBER + 29;
	public const int MAX_BLUEPRINT_ID_SHOP_OFFER = BLUEPRINT_SERIES_NUMBER + 29;
	public const int MIN_FURNITURE_ID_SHOP_OFFER = FURNITURE_CORRECTION_NUMBER;
	public const int MIN_BLUEPRINT_ID_SHOP_OFFER = BLUEPRINT_SERIES_NUMBER;
}
