/*
 * Keys for values kept in Unity's PlayerPrefs: the last session date and the daily chest date.
 */
using UnityEngine;

public static class PlayerPrefsKeys {
	
	public const string LAST_SESSION_DATE = "LAST_SESSION_DATE";
	public const string DAILY_CHEST_DATE = "DAILY_CHEST_DATE";
}
