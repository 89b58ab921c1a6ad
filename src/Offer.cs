/*
 * A base shop offer with id, name, type, section, buying price and premium flag. It is built
 * either from arguments or from a LitJson object whose key names are the constants here.
 */
using LitJson;

public class Offer
{
  public const string ID = "Id";
  public const string NAME = "Name";
  public const string OFFER_TYPE = "OfferType";
  public const string OFFER_SECTION = "OfferSection";
  public const string BUYING_PRICE = "BuyingPrice";
  public const string IS_PREMIUM = "IsPremium";

  public int Id;
  public string Name;
  public string OfferType;
  /// <summary>
  /// OfferFactory.GetOffersByType matches against this field, not OfferType.
  /// </summary>
  public string OfferSection;
  public int BuyingPrice;
  public bool IsPremium;

  public Offer(
    int id,
    string name,
    string offerType,
    string offerSection,
    int buyingPrice,
    bool isPremium)
  {
    Id = id;
    Name = name;
    OfferType = offerType;
    OfferSection = offerSection;
    BuyingPrice = buyingPrice;
    IsPremium = isPremium;
  }

  /// <summary>
  /// Every key must be present, with Id and BuyingPrice as JSON integers and IsPremium as a JSON
  /// boolean, or the casts fail.
  /// </summary>
  public Offer(JsonData jsonData)
  {
    Id = (int)jsonData[ID];
    Name = jsonData[NAME].ToString();
    OfferType = jsonData[OFFER_TYPE].ToString();
    OfferSection = jsonData[OFFER_SECTION].ToString();
    BuyingPrice = (int)jsonData[BUYING_PRICE];
    IsPremium = (bool)jsonData[IS_PREMIUM];
  }
}
