/*
 * An Offer that grants a quantity of a named resource and carries an IsPaid flag. It is built from
 * arguments or from a LitJson object holding the base Offer keys plus the three keys here.
 */
using LitJson;

public class ResourceOffer : Offer
{
  public const string RESOURCE_TYPE = "ResourceType";
  public const string RESOURCE_QUANTITY = "ResourceQuantity";
  public const string IS_PAID = "IsPaid";

  public string ResourceType;
  public int ResourceQuantity;
  public bool IsPaid;

  public ResourceOffer(
    int id,
    string name,
    string offerType,
    string offerSection,
    int buyingPrice,
    bool isPremium,
    string resourceType,
    int resourceQuantity,
    bool isPaid) : base(id, name, offerType, offerSection, buyingPrice, isPremium)
  {
    ResourceType = resourceType;
    ResourceQuantity = resourceQuantity;
    IsPaid = isPaid;
  }

  public ResourceOffer(JsonData jsonData) : base(jsonData)
  {
    // ResourceQuantity must be a JSON integer and IsPaid a JSON boolean for the casts to succeed.
    ResourceType = jsonData[RESOURCE_TYPE].ToString();
    ResourceQuantity = (int)jsonData[RESOURCE_QUANTITY];
    IsPaid = (bool)jsonData[IS_PAID];
  }
}
