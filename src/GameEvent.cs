/*
 * Message names for game-wide events, passed as strings, so senders and listeners must agree on
 * the exact value. They cover inventory and resource changes, catches, digs, decoration, quests,
 * boosters and energy.
 */
using UnityEngine;

public static class GameEvent {
 
   public const string INVENTORY_CHANGED = "INVENTORY_CHANGED";
   public const string INSUFICIENT_INVENTORY_SPACE = "INSUFICIENT_INVENTORY_SPACE";
   public const string RESOURCES_CHANGED = "RESOURCES_CHANGED";
   /// <summary>
   /// The string sent is "INSECT_CATCHED", not the constant's name.
   /// </summary>
   public const string INSECT_CAUGHT = "INSECT_CATCHED";
   public const string FISH_CAUGHT = "FISH_CAUGHT";

   /// <summary>
   /// Unlike FISH_CAUGHT, this one covers an escape as well as a catch.
   /// </summary>
   public const string FISH_CAUGHT_OR_ESCAPED = "FISH_CAUGHT_OR_ESCAPED";
   /// <summary>
   /// Its value is "ITEM_DIGGED", which differs from the constant name.
   /// </summary>
   public const string RANDOM_SPOT_DIGGED = "ITEM_DIGGED";
   public const string QUEST_ITEM_DIGGED = "QUEST_ITEM_DIGGED";
   public const string MAP_ITEM_DIGGED = "MAP_ITEM_DIGGED";
   public const string TREASSURE_HUNT_STARTED = "TREASSURE_HUNT_STARTED";
   public const string BAIT_RETRIEVED = "BAIT_RETRIEVED";
   public const string DECORATION_STATUS_CHANGED = "DECORATION_STATUS_CHANGED";
   public const string QUEST_UPDATED = "QUEST_UPDATED";
   public const string BOOSTER_ACTIVATED = "BOOSTER_ACTIVATED";
   public const string ENERGY_CHANGED = "ENERGY_CHANGED";

}
