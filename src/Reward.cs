/// <summary>
/// A base reward record with an id, a type string that RewardManager.ClaimReward branches on, and a
/// quantity.
/// </summary>
public class Reward
{
  public int Id;
  public string RewardType;
  public int Quantity;
  public Reward(
    int id,
    string rewardType,
    int quantity)
  {
    Id = id;
    RewardType = rewardType;
    Quantity = quantity;
  }
}
