/*
 * A reward is either a game item or a resource.
 */
using UnityEngine;

public static class RewardType {

	public const string GAME_ITEM = "GAME_ITEM";
    public const string RESOURCE = "RESOURCE";
}
