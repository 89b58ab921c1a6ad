/*
 * Front for rewards. It starts the RewardFactory for lookups, draws weighted random reward ids,
 * and claims rewards. A game-item reward creates one reward frame per unit of quantity through
 * RewardLayoutMediator and plays a sound; a resource reward adds its quantity through the
 * resources manager.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(RewardLayoutMediator))]
[RequireComponent(typeof(RewardFactory))]
public class RewardManager : MonoBehaviour, IGameManager
{
  private RewardFactory _rewardFactory;
  private RewardLayoutMediator _rewardLayoutMediator;
  public ManagerStatus status { get; private set; }

  public void Startup()
  {
    status = ManagerStatus.Initializing;
    _rewardFactory = GetComponent<RewardFactory>();
    _rewardLayoutMediator = GetComponent<RewardLayoutMediator>();
    _rewardFactory.Startup();

    status = ManagerStatus.Started;
  }

  public void PostStartup()
  {
    status = ManagerStatus.Ready;
  }

  public Reward GetReward(int id)
  {
    return _rewardFactory.GetReward(id);
  }

  public int GetRandomRewardId()
  {
    return GenerateRandomRewardId();
  }

  public void ClaimReward(Reward reward)
  {
    // The as-casts below expect the type string to match the runtime subclass, GameItemReward for
    // GAME_ITEM and ResourceReward for RESOURCE.
    if (reward.RewardType.Equals("GAME_ITEM"))
    {
      GameItemReward itemReward = reward as GameItemReward;

      for (int i = 0; i < itemReward.Quantity; i++)
      {
        _rewardLayoutMediator.CreateRewardFrame(itemReward.AssociatedId);
      }

      Managers.Audio.PlaySound("REWARD_SOUND");
    }
    else if (reward.RewardType.Equals("RESOURCE"))
    {
      ResourceReward resourceReward = reward as ResourceReward;
      Managers.Resources.AddResources(resourceReward.ResourceType, resourceReward.Quantity);
    }
    else
    {
      Debug.Log("Ha fallado el claimReward");
    }
  }


  private int GenerateRandomRewardId()
  {
    // The weights are relative. Once one blueprint and one furniture entry are added, the total is
    // 12+17+8+11+4+3+30+15 = 100, so each weight reads as a percentage.
    Dictionary<int, int> dic = new Dictionary<int, int>()
    {
      // Crystals
      {RewardId.BLUE_ROCK_REWARD, 12},
      {RewardId.PIRATE_SOUL_REWARD, 17},
      {RewardId.RUBY_REWARD, 8},
      {RewardId.MAP_REWARD, 11},
      {RewardId.CHEST_REWARD, 4},
      {RewardId.KEY_REWARD, 3}
    };

    // Only one blueprint and one furniture id enter each draw, so a specific blueprint comes up
    // with odds of about 30% / 27, roughly 1.1%. Neither array overlaps the fixed keys, so these
    // Add calls cannot hit a duplicate.
    int blueprintId = RewardId.BLUEPRINTS[Random.Range(0, RewardId.BLUEPRINTS.Length)];
    dic.Add(blueprintId, 30);

    int furnitureId = RewardId.FURNITURES[Random.Range(0, RewardId.FURNITURES.Length)];
    dic.Add(furnitureId, 15);

    return RandomEvent<int>.GetRandomEvent(dic);
  }
}
