/*
 * Quest ids grouped by hundreds: fish quests 100 to 104, insect quests 200 to 204, and a dig quest
 * at 300. An id divided by 100 gives 1, 2 or 3 for its kind: 203 / 100 = 2, an insect quest.
 */
using UnityEngine;

public static class QuestId {

	public const int CATCH_FISH_ONE = 100;
	public const int CATCH_FISH_TWO = 101;
	public const int CATCH_FISH_THREE = 102;
	public const int CATCH_FISH_FOUR = 103;
	public const int CATCH_FISH_FIVE = 104;
	public const int CATCH_INSECT_ONE = 200;
	public const int CATCH_INSECT_TWO = 201;
	public const int CATCH_INSECT_THREE = 202;
	public const int CATCH_INSECT_FOUR = 203;
	public const int CATCH_INSECT_FIVE = 204;
	public const int DIG_SKULL = 300;
}
