/*
 * Reward id constants: coin tiers, map, chest and key, and crystal ids. Two arrays list 27
 * blueprint ids (203 to 229) and 27 furniture ids (237 to 263), from which RewardManager picks one
 * of each at random.
 */
using UnityEngine;

public static class RewardId
{

  public const int LOW_COINS_REWARD = 100;
  public const int MEDIUM_COINS_REWARD = 101;
  public const int HIGH_COINS_REWARD = 102;

  public const int MAP_REWARD = 200;
  public const int CHEST_REWARD = 201;
  public const int KEY_REWARD = 202;


  public const int RUBY_REWARD = 233;
  public const int GOLDEN_SHELL_REWARD = 234;
  public const int PIRATE_SOUL_REWARD = 235;
  public const int BLUE_ROCK_REWARD = 236;


  public static readonly int[] BLUEPRINTS = new int[]{
      203, 204, 205, 206, 207, 208, 209, 210, 211, 212, 213,
      214, 215, 216, 217, 218, 219, 220, 221, 222, 223, 224,
      225, 226, 227, 228, 229
    };

  public static readonly int[] FURNITURES = new int[]{
      237, 238, 239, 240, 241, 242, 243, 244, 245, 246, 247,
      248, 249, 250, 251, 252, 253, 254, 255, 256, 257, 258,
      259, 260, 261, 262, 263
    };
}
