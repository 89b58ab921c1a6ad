/*
 * Builds one list of rewards from two JSON text assets, game-item rewards first and then resource
 * rewards, and looks rewards up by id. Startup must run before GetReward, and the subclass
 * instances are kept so later casts by RewardType succeed.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardFactory : MonoBehaviour, IGameFactory
{
  public ManagerStatus status { get; private set; }
  [SerializeField]
  private TextAsset GameItemRewardData;
  [SerializeField]
  private TextAsset ResourceRewardData;

  private List<Reward> _rewards = new List<Reward>();

  public void Startup()
  {
    status = ManagerStatus.Initializing;

    List<GameItemReward> gameItemRewardList = JsonHelper.FromJsonList<GameItemReward>(GameItemRewardData.text);
    _rewards = ConvertAndAddToList(_rewards, gameItemRewardList);
    List<ResourceReward> resourceRewardList = JsonHelper.FromJsonList<ResourceReward>(ResourceRewardData.text);
    _rewards = ConvertAndAddToList(_rewards, resourceRewardList);

    status = ManagerStatus.Started;
  }

  public Reward GetReward(int id)
  {
    // FindIndex gives -1 for an unknown id, so the indexing throws rather than returning null.
    int index = _rewards.FindIndex(rewardOnList => rewardOnList.Id.Equals(id));

    return _rewards[index];
  }

  /// <summary>
  /// List&lt;T&gt; is invariant, so each subclass list needs its own overload to append into the
  /// Reward list. Both overloads append to the list passed in and return it.
  /// </summary>
  private List<Reward> ConvertAndAddToList(List<Reward> outList, List<GameItemReward> insertedList)
  {
    foreach (GameItemReward reward in insertedList)
    {
      outList.Add(reward);
    }

    return outList;
  }

  private List<Reward> ConvertAndAddToList(List<Reward> outList, List<ResourceReward> insertedList)
  {
    foreach (ResourceReward reward in insertedList)
    {
      outList.Add(reward);
    }

    return outList;
  }
}
