/*
 * A Reward that grants the game item named by AssociatedId.
 */
using System;

[Serializable]
public class GameItemReward : Reward
{
  public int AssociatedId;
  public GameItemReward(
    int id,
    string rewardtype,
    int quantity,
    int associatedId) : base(id, rewardtype, quantity)
  {
    AssociatedId = associatedId;
  }
}
