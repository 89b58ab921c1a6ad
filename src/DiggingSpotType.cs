/*
 * Names for the three kinds of digging spot: random item, quest item and map item. Each value
 * equals its constant name.
 */
using UnityEngine;

public static class DiggingSpotType {

   public const string RANDOM_ITEM = "RANDOM_ITEM";
   public const string QUEST_ITEM = "QUEST_ITEM";
   public const string MAP_ITEM = "MAP_ITEM";
}
