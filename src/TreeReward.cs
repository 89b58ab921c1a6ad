/*
 * Draws a tree's reward item id by weight out of a total of 200: banana and coconut 91 each,
 * pirate soul 10, blue rock 4, map 2, and one randomly chosen blueprint id 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreeReward : MonoBehaviour, ITreeReward
{
  public int GetRewardId()
  {
    Dictionary<int, int> dic = new Dictionary<int, int>();

    int randomNumber = Random.Range(0, GameConstants.BLUEPRINT_NUMBER);
    dic.Add(GameItemId.BANANA, 91);
    dic.Add(GameItemId.COCONUT, 91);
    dic.Add(GameItemId.PIRATE_SOUL, 10);
    dic.Add(GameItemId.BLUE_ROCK, 4);
    dic.Add(GameItemId.MAP, 2);
    dic.Add(GameConstants.BLUEPRINT_SERIES_NUMBER + randomNumber, 2);

    return RandomEvent<int>.GetRandomEvent(dic);
  }
}
