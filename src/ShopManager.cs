/*
 * Keeps the shop's offers in memory. Startup fills the fixed offer groups from OfferFactory. Then,
 * if the stored session date is missing or differs from today, it draws two new daily offers and
 * saves their ids; otherwise it reloads the saved ids. The file holds a JSON array of two ints,
 * read back in order as the first and second daily offer.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using LitJson;

[RequireComponent (typeof(OfferFactory))]
public class ShopManager : MonoBehaviour , IGameManager, IGamePersistence {
	public ManagerStatus status{ get; private set; }

	public OfferFactory OfferFactory;
	[SerializeField]
	private string FileName = "/ShopStateData.json";

	public Dictionary<string, GameItemOffer> DailyOffers = new Dictionary<string, GameItemOffer>();
	public Dictionary<string, GameItemOffer> LuckyOffers = new Dictionary<string, GameItemOffer>();
	public List<Offer> BoosterOffers = new List<Offer>();
	public List<Offer> HouseOffers = new List<Offer>();
	public Dictionary<string, Offer> EnergyOffers = new Dictionary<string, Offer>();
	public List<Offer> ResourceOffers = new List<Offer>();
	private int _loadAttempts;

	public void Startup(){
		status = ManagerStatus.Initializing;

		// OfferFactory must start before any of its Get calls, including GetOfferById during
		// loading.
		OfferFactory.Startup ();
		SetShopOffers ();

		if (IsItANewDay()) {
			SetDailyOffers ();
			SaveDataToFile ();
		}
		else if (!LoadDataFromFile ()) {
			// Saved offers that cannot be read are drawn afresh for this session.
			SetDailyOffers ();
		}

		status = ManagerStatus.Started;
	}

	public void PostStartup(){
		status = ManagerStatus.Ready;
	}

	/**
	 * 
	 * Method to check data
	 * 
	 * **/
	private bool IsItANewDay () {
		if(PlayerPrefs.HasKey("LAST_SESSION_DATE")){
			string lastUpdate = PlayerPrefs.GetString ("LAST_SESSION_DATE");
			// Dates are compared as short-date strings in the current culture.
			if (!lastUpdate.Equals (DateTime.Now.ToString("d"))) {
				return true;
			}
			else{
				return false;
			}
		}
		else{
			return true;
		}
	}

	/**
	 * 
	 * Method to set offers
	 * 
	 * **/
	private void SetDailyOffers(){
		DailyOffers = OfferFactory.GetDailyOffers ();
	}
		
	private void SetShopOffers () {
		// Lucky and energy offers replace the fields, while booster, house and resource offers are
		// appended to the existing lists.
		LuckyOffers = OfferFactory.GetLuckOffers ();
		BoosterOffers.AddRange (OfferFactory.GetBoosterOffers ());
		HouseOffers.AddRange (OfferFactory.GetHouseOffers ());
		EnergyOffers = OfferFactory.GetEnergyOffers ();
		ResourceOffers.AddRange (OfferFactory.GetResourceOffers ());
	}
	/**
	 * 
	 * Methods to handle data
	 * 
	 * **/
	public bool LoadDataFromFile(){
		try {
			string filePath = Application.persistentDataPath + FileName;
			if (File.Exists (filePath)) {
				string data = File.ReadAllText(filePath);
				JsonData jsonData = JsonMapper.ToObject(data);
				int ItemId = ((int)jsonData[0]);
				// The as cast gives null for an id whose offer is not a GameItemOffer, and Add
				// throws if the key is already present.
				DailyOffers.Add ("FIRST_DAILY_OFFER", OfferFactory.GetOfferById (ItemId) as GameItemOffer);
				ItemId = ((int)jsonData[1]);
				DailyOffers.Add ("SECOND_DAILY_OFFER", OfferFactory.GetOfferById (ItemId) as GameItemOffer);
			}
			else{
				// With no file yet, offers are drawn and saved at once so the next load finds
				// them.
				SetDailyOffers ();
				SaveDataToFile ();
			}
		}
		catch (IOException e) {
			Debug.Log (e);
			// A retry starts from empty, and a lasting error gives up after three tries.
			DailyOffers.Clear ();
			return ++_loadAttempts < 3 && LoadDataFromFile ();
		}
		return true;
	}

	public void SaveDataToFile(){
		JsonData fileData = JsonMapper.ToJson (GetDailyOffersIds ());
		File.WriteAllText (Application.persistentDataPath + FileName, fileData.ToString ());
	}

	private List<int> GetDailyOffersIds () {
		List<int> ids = new List<int> ();
		// Throws KeyNotFoundException if either daily key is missing, so both must be set before
		// saving.
		ids.Add (DailyOffers ["FIRST_DAILY_OFFER"].Id);
		ids.Add (DailyOffers ["SECOND_DAILY_OFFER"].Id);
		return ids;
	}

}
