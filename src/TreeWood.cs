using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Weights total 100: 5 wood 15%, 6 wood 60%, 7 wood 20%, 8 wood 5%.
/// </summary>
public class TreeWood : MonoBehaviour, ITreeWood
{
  /// <summary>
  /// Use this method to get a random wood amount.
  /// </summary>
  public int GetWoodQuantity()
  {
    Dictionary<int, int> dic = new Dictionary<int, int>();

    dic.Add(5, 15);
    dic.Add(6, 60);
    dic.Add(7, 20);
    dic.Add(8, 5);
    return RandomEvent<int>.GetRandomEvent(dic);
  }
}
