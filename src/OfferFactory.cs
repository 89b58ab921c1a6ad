/*
 * Loads shop offers from JSON text assets, using the Spanish asset when the language manager says
 * so, and answers lookups by id, by section or by associated game item. Startup must run before
 * any getter. It fills three typed lists, but copies only the game-item and generic offers into
 * _allOffers, so id and section lookups never see resource offers. Those are reachable only
 * through GetResourceOffers. The daily, luck and energy getters pick fixed or random ids and
 * return them in dictionaries keyed by slot name.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

public class OfferFactory : MonoBehaviour, IGameFactory
{
  public ManagerStatus status { get; private set; }
  public TextAsset GameItemOfferData;
  public TextAsset SpanishGameItemOfferData;
  public TextAsset ResourcesOfferData;
  public TextAsset SpanishResourcesOfferData;
  public TextAsset GeneralOffersData;
  public TextAsset SpanishGeneralOffersData;

  /// <summary>
  /// Filled only by GAME_ITEM_OFFER parsing, so every element is a GameItemOffer, which
  /// GetGameItemOffer's loop cast relies on.
  /// </summary>
  private List<Offer> _gameItemOffers = new List<Offer>();
  private List<Offer> _genericOffers = new List<Offer>();
  private List<Offer> _resourceOffers = new List<Offer>();
  /// <summary>
  /// Union of game-item and generic offers; the search space for GetOfferById and GetOffersByType.
  /// </summary>
  private List<Offer> _allOffers = new List<Offer>();

  public void Startup()
  {
    _gameItemOffers.AddRange(GetListFromJson(Managers.Language.IsSpanish ? SpanishGameItemOfferData.text : GameItemOfferData.text, "GAME_ITEM_OFFER"));
    _allOffers.AddRange(_gameItemOffers);
    _genericOffers.AddRange(GetListFromJson(Managers.Language.IsSpanish ? SpanishGeneralOffersData.text : GeneralOffersData.text, "GENERIC_OFFER"));
    _allOffers.AddRange(_genericOffers);
    _resourceOffers.AddRange(GetListFromJson(Managers.Language.IsSpanish ? SpanishResourcesOfferData.text : ResourcesOfferData.text, "RESOURCE_OFFER"));
  }

  /// <summary>
  /// A linear scan that returns the first match in load order; an id that is not found yields null
  /// rather than an exception.
  /// </summary>
  public Offer GetOfferById(int id)
  {
    foreach (Offer offer in _allOffers)
    {
      if (offer.Id == id)
      {
        return offer;
      }
    }

    return null;
  }

  // Shop offers

  public Dictionary<string, GameItemOffer> GetDailyOffers()
  {
    Dictionary<string, GameItemOffer> outputOffers = new Dictionary<string, GameItemOffer>();
    // The int overload of Random.Range excludes its upper bound, so the first slot draws from ids
    // 1000 to 1002 and the second from 2000 to 2002. A missing id, or one that is not a
    // GameItemOffer, stores null through the as-cast.
    outputOffers.Add("FIRST_DAILY_OFFER", GetOfferById(UnityEngine.Random.Range(1000, 1003)) as GameItemOffer);
    outputOffers.Add("SECOND_DAILY_OFFER", GetOfferById(UnityEngine.Random.Range(2000, 2003)) as GameItemOffer);

    return outputOffers;
  }

  public Dictionary<string, GameItemOffer> GetLuckOffers()
  {
    Dictionary<string, GameItemOffer> outputOffers = new Dictionary<string, GameItemOffer>();
    // As with the daily offers, a missing id or a non-GameItemOffer becomes a null dictionary
    // value.
    outputOffers.Add("PREMIUM_CHEST_LUCK_OFFER", GetOfferById(OfferId.PREMIUM_LUCKY_CHEST) as GameItemOffer);
    outputOffers.Add("KEY_LUCK_OFFER", GetOfferById(OfferId.LUCKY_KEY) as GameItemOffer);

    return outputOffers;
  }


  /// <returns> List of <see cref="GameItemOffer"/></returns>
  public List<Offer> GetBoosterOffers()
  {
    return GetOffersByType("BOOSTER_OFFER");
  }

  // House offers

  public List<Offer> GetHouseOffers()
  {
    return GetOffersByType("HOUSE_OFFER");
  }

  public Dictionary<string, Offer> GetEnergyOffers()
  {
    Dictionary<string, Offer> outputOffers = new Dictionary<string, Offer>();

    // GetOfferById returns null for a missing id, so a value here may be null.
    outputOffers.Add("REFILL_ENERGY_OFFER", GetOfferById(OfferId.ENERGY_REFILL));
    outputOffers.Add("TOTEM_ENERGY_OFFER", GetOfferById(OfferId.ENERGY_CAPACITY));

    return outputOffers;
  }

  public List<Offer> GetResourceOffers()
  {
    // Returns the internal list itself, so anything a caller changes in it persists for later
    // calls.
    return _resourceOffers;
  }

  /// <returns>List of <see cref="Offer"/> </returns>
  private List<Offer> GetListFromJson(string jsonString, string constructorType)
  {
    List<Offer> outputList = new List<Offer>();
    Offer myOffer;

    // The loop reads elements by index, so the text is expected to be a top-level JSON array of
    // offer objects.
    JsonData jsonData = JsonMapper.ToObject(jsonString);

    for (int i = 0; i < jsonData.Count; i++)
    {
      // The constructorType string picks which Offer class parses each element. An unknown string
      // logs and returns null for the whole list, not a partial one.
      if (constructorType.Equals("GAME_ITEM_OFFER"))
      {
        myOffer = new GameItemOffer(jsonData[i]);
      }
      else if (constructorType.Equals("RESOURCE_OFFER"))
      {
        myOffer = new ResourceOffer(jsonData[i]);
      }
      else if (constructorType.Equals("GENERIC_OFFER"))
      {
        myOffer = new Offer(jsonData[i]);
      }
      else
      {
        Debug.Log("Error en GetListFromjson");
        return null;
      }

      outputList.Add(myOffer);
    }

    return outputList;
  }

  /// <summary>
  /// Used to return a list of <see cref="Offer"/> of a desired type. Check OfferType for keywords.
  /// </summary>
  ///<param name="offerType">String type, specify the desired type of the offer</param>
  /// <returns>List of <see cref="Offer"/> </returns>
  private List<Offer> GetOffersByType(string offerType)
  {
    List<Offer> outputList = new List<Offer>();

    foreach (Offer offer in _allOffers)
    {
      // Uses ordinal, case-sensitive string equality against OfferSection and keeps load order.
      if (offer.OfferSection.Equals(offerType))
      {
        outputList.Add(offer);
      }
    }
    return outputList;
  }

  public GameItemOffer GetGameItemOffer(int gameItemId)
  {
    // Returns the first offer whose associated item matches, or null if none does.
    foreach (GameItemOffer gameItemOffer in _gameItemOffers)
    {
      if (gameItemOffer.GameItemAssociatedId == gameItemId)
      {
        return gameItemOffer;
      }
    }

    return null;
  }
}
