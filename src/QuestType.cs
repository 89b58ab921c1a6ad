/*
 * Quest kinds: catching fish, catching insects and digging an item.
 */
using UnityEngine;

public static class QuestType {
	
	public const string CATCH_FISH = "CATCH_FISH";
	public const string CATCH_INSECT = "CATCH_INSECT";
	public const string DIG_ITEM = "DIG_ITEM";
}
