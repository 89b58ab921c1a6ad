/*
 * A Reward that grants the resource named by ResourceType, in the amount of the base Quantity.
 */
using System;

[Serializable]
public class ResourceReward : Reward
{
  public string ResourceType;
  public ResourceReward(
    int id,
    string rewardtype,
    int quantity,
    string resourceType) : base(id, rewardtype, quantity)
  {
    ResourceType = resourceType;
  }
}
