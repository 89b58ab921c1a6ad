/*
 * Quest progress event names. The fish and insect values are spelled "CATCHED", so listeners must
 * match that spelling.
 */
using UnityEngine;

public static class QuestEvent {

	public const string FISH_1_CATCHED = "FISH_1_CATCHED";
	public const string INSECT_1_CATCHED = "INSECT_1_CATCHED";
	public const string ITEM_1_DIGGED = "ITEM_1_DIGGED";
}
