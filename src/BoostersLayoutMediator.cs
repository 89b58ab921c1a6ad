using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class BoostersLayoutMediator : MonoBehaviour {

	[SerializeField]
	private Transform BoostersFeedbackContainer;
	[SerializeField]
	private GameObject BoosterFeedbackPrefab;

	private List<Booster> _boosters = new List<Booster> ();
	private List<Text> _boosterCounterTexts = new List<Text> ();

	public void SetActiveBoosters ()
	{
		Messenger.AddListener ("BOOSTER_ACTIVATED", ActivateBooster);
		// Look for active boosters
		List<Booster> actives =  Managers.Booster.GetActiveBoosters ();
		_boosters = actives;

		foreach (Booster activeBooster in actives) {
			ShowNewBooster (activeBooster.Id);
		}

		InvokeRepeating ("UpdateBoosters", 0.1f, 1f);
	}

	public void ActivateBooster()
	{
		_boosters = Managers.Booster.GetActiveBoosters ();
		// Assumes the booster just activated is last in the list, and throws if the list is empty.
		ShowNewBooster (_boosters [_boosters.Count - 1].Id);
	}

	public void UpdateBoosters()
	{
		
		// Backwards, so a removal leaves the indexes still to check in place.
		for (int i = _boosters.Count - 1; i >= 0; i--) {
			// Check counters
			DateTime boosterTime = _boosters [i].BoosterTime;
			float boosterDifference = (float)(boosterTime - DateTime.Now).TotalSeconds;
		
			// If tiem has ended 
			if (boosterDifference <= 0f) {

				RemoveActiveBooster (i);

			}
			// IF THERE IS STILL TIME
			else
			{
				// Counter texts must stay index-matched with _boosters and with the container's
				// children.
				_boosterCounterTexts[i].text = CounterHelper.ConvertTimeToString(boosterDifference);
			}
		}
	}

	private void ShowNewBooster(int boosterId)
	{
		// Create holder
		GameObject boosterFeedback = Instantiate (BoosterFeedbackPrefab);
		boosterFeedback.transform.SetParent (BoostersFeedbackContainer,false);

		// Set image

		boosterFeedback.GetComponent<Image> ().sprite = UIManagers.Sprites.GetInventorySprite (boosterId);

		// Set counter
		_boosterCounterTexts.Add(boosterFeedback.GetComponentInChildren<Text> ());
	}

	private void RemoveActiveBooster(int index)
	{
		// Remove booster info
		_boosters.RemoveAt (index);
		_boosterCounterTexts.RemoveAt (index);

		// Remove feedback; it leaves the container at once, since Destroy waits for the frame's end
		Transform boosterFeedback = BoostersFeedbackContainer.GetChild (index);
		boosterFeedback.SetParent (null);
		Destroy(boosterFeedback.gameObject);

		// Reload data
		_boosters = Managers.Booster.GetActiveBoosters ();
	}

	void OnDestroy()
	{
		Messenger.RemoveListener ("BOOSTER_ACTIVATED", ActivateBooster);
	}
}
