/*
 * Gives a tree's reward as an int id.
 */
using UnityEngine;

public interface ITreeReward  {
	int GetRewardId();
}
