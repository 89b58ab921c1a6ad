using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Weights total 200, so items 5003 and 5004 are each picked 45.5% of the time and one random id
/// from 2000 to 2029 1%.
/// </summary>
public class TreeReward : MonoBehaviour, ITreeReward
{
  public int GetRewardId()
  {
    Dictionary<int, int> dic = new Dictionary<int, int>();

    int randomNumber = Random.Range(0, 30);
    dic.Add(5003, 91);
    dic.Add(5004, 91);
    dic.Add(5014, 10);
    dic.Add(5010, 4);
    dic.Add(5001, 2);
    dic.Add(2000 + randomNumber, 2);

    return RandomEvent<int>.GetRandomEvent(dic);
  }
}
