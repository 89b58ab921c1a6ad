/*
 * Tool ids: 0 means no tool, and 1 to 5 stand for axe, fishing rod, insect net, shovel and bait.
 */
using UnityEngine;

public static class Tool {

   public const int NOTHING = 0; //Default value.
   public const int AXE = 1;
   public const int FISHING_ROD = 2;
   public const int INSECT_NET = 3;
   public const int SHOVEL = 4;
   public const int BAIT = 5;
   
}
