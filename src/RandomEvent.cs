using System;
using System.Collections.Generic;

/// <summary>
/// Weighted random choice: each key wins with chance weight divided by the sum of weights.
/// </summary>
public static class RandomEvent<T>
{
  /// <summary>
  /// Return a random event based on a probability weight
  /// </summary>
  /// <param name="eventProbabilities">Odds of the event</param>
  public static T GetRandomEvent(Dictionary<T, int> eventProbabilities)
  {
    // With weights 3 and 1 the roll is 0 to 3; 0 to 2 picks the first key and 3 the second. A zero
    // sum makes the roll 0, which no key passes, so default(T) is returned.
    int randomNumber = UnityEngine.Random.Range(0, GetProbabilitySum(eventProbabilities));
    int accumulator = 0;

    foreach (KeyValuePair<T, int> entry in eventProbabilities)
    {
      accumulator += entry.Value;
      if (randomNumber < accumulator)
      {
        return entry.Key;
      }
    }

    // This wont never happen
    return default(T);
  }


  private static int GetProbabilitySum(Dictionary<T, int> eventProbabilities)
  {
    int sum = 0;
    foreach (KeyValuePair<T, int> entry in eventProbabilities)
    {
      sum += entry.Value;
    }

    return sum;
  }
}
