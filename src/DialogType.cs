/*
 * String names for dialogs: three item option dialogs, for standard, usable and furniture items,
 * plus one item action dialog. Each value equals its constant name.
 */
using UnityEngine;

public static class DialogType {

	public const string STANDARD_ITEM_OPTIONS_DIALOG = "STANDARD_ITEM_OPTIONS_DIALOG";
	public const string USABLE_ITEM_OPTIONS_DIALOG = "USABLE_ITEM_OPTIONS_DIALOG";
	public const string FURNITURE_ITEM_OPTIONS_DIALOG = "FURNITURE_ITEM_OPTIONS_DIALOG";
	public const string ITEM_ACTION_DIALOG = "ITEM_ACTION_DIALOG";
}
