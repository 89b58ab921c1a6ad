/*
 * Serializable save record of one tree's reward and wood availability with their cooldown end
 * times. Each DateTime has a string copy that is saved and turned back into a DateTime by
 * FillDateTimes; Tap and Cut set both, while SetRewardTime and SetWoodTime set only the DateTime.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Tree
{
	public string Name;
	public bool IsRewardAvailable;
	public bool IsWoodAvailable;
	public DateTime RewardTime;
	public string RewardTimeString;
	public DateTime WoodTime;
	public string WoodTimeString;

	public Tree(string name)
	{
		Name = name;
		IsRewardAvailable = true;
		IsWoodAvailable = true;
		RewardTime = DateTime.MinValue;
		RewardTimeString = RewardTime.ToString ();
		WoodTime = DateTime.MinValue;
		WoodTimeString = WoodTime.ToString();
	}

	// After loading from disk, rebuild the DateTimes from their strings
	public void FillDateTimes()
	{
		RewardTime = Convert.ToDateTime (RewardTimeString);
		WoodTime = Convert.ToDateTime (WoodTimeString);
	}

	public void Tap()
	{
		IsRewardAvailable = false;

		// The reward cooldown is 12 hours; the wood cooldown is 8.
		RewardTime = GetEndTime (12);
		RewardTimeString = RewardTime.ToString ();
	}

	public void Cut()
	{
		IsWoodAvailable = false;

		WoodTime = GetEndTime (8);
		WoodTimeString = WoodTime.ToString ();
	}

	public void SetRewardTime(DateTime rewardTime)
	{
		RewardTime = rewardTime;
	}

	public void SetWoodTime(DateTime woodTime)
	{
		WoodTime = woodTime;
	}

	private DateTime GetEndTime(int hours)
	{
		return DateTime.Now.AddHours (hours);
	}
}
