/*
 * Runs a daily chest cooldown whose end time is stored in PlayerPrefs as a date string. Claiming
 * grants one chest and sets the next claim time 23:59:59 ahead. While that time is in the future,
 * a once-per-second invoke updates the countdown text and a slider that fills toward 1. Once the
 * time passes, the claim button is shown.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class DailyChestMediator : MonoBehaviour 
{
	[SerializeField]
	Slider dailyChestSlider;
	
	[SerializeField]
	Text dailyChestText;
	
	[SerializeField]
	Button dailyChestClaimButton;

	DateTime _nextChestTime;

	void Start()
	{
		if ( PlayerPrefs.HasKey("DAILY_CHEST_DATE") )
		{
			CheckElapsedTime();
		}
		else
		{
			// With no saved date, the first cooldown starts now, so no chest is offered on the
			// first run.
			PlayerPrefs.SetString("DAILY_CHEST_DATE", DateTime.Now.AddHours(23).AddMinutes(59).AddSeconds(59).ToString());
			_nextChestTime = DateTime.Now.AddHours(23).AddMinutes(59).AddSeconds(59);
			InvokeRepeating("UpdateChestCounter", 0.1f, 1f);
		}
	}

	public void ClaimChest()
	{
		Managers.Rewards.ClaimReward(new GameItemReward(RewardId.CHEST_REWARD,"GAME_ITEM",1,GameItemId.LUCKY_CHEST));
		DeactivateClaimButton();
		PlayerPrefs.SetString("DAILY_CHEST_DATE", DateTime.Now.AddHours(23).AddMinutes(59).AddSeconds(59).ToString());
		_nextChestTime = DateTime.Now.AddHours(23).AddMinutes(59).AddSeconds(59);
		InvokeRepeating("UpdateChestCounter", 0.1f, 1f);
	}

	private void CheckElapsedTime()
	{
		_nextChestTime = Convert.ToDateTime(PlayerPrefs.GetString("DAILY_CHEST_DATE"));
		float elapsedTime = (float) (_nextChestTime - DateTime.Now).TotalSeconds;

		if( elapsedTime <= 0 )
		{
			ActivateClaimButton();
		}
		else
		{
			InvokeRepeating("UpdateChestCounter", 0.1f, 1f);
		}
	}
	
	void UpdateChestCounter()
	{
		float counterTime = (float) (_nextChestTime - DateTime.Now).TotalSeconds;

		if( counterTime <= 0 )
		{
			ActivateClaimButton();
			// CancelInvoke stops the per-second counter, so ActivateClaimButton runs only once per
			// cooldown.
			CancelInvoke();
		}
		else
		{
			dailyChestText.text = CounterHelper.ConvertTimeToString(counterTime);
			// The slider shows the elapsed share of the 86399-second cooldown. With 43199.5
			// seconds left, the value is 0.5.
			dailyChestSlider.value = 1 - (counterTime/(float)new TimeSpan(23,59,59).TotalSeconds);
		}
	}

	private void ActivateClaimButton()
	{
		dailyChestClaimButton.gameObject.SetActive(true);
		dailyChestText.text = Managers.Language.IsSpanish ? "¡Reclamar!" : "Claim!";
		dailyChestSlider.value = 1;
	}

	private void DeactivateClaimButton()
	{
		dailyChestClaimButton.gameObject.SetActive(false);
	}
}
