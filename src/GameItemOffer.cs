/*
 * An Offer that also carries the id of the game item it sells and that item's selling price. It is
 * built either from arguments or from a LitJson object holding the base Offer keys plus the two
 * keys defined here.
 */
using LitJson;

public class GameItemOffer : Offer
{
  public const string GAME_ITEM_ASSOCIATED_ID = "GameItemAssociatedId";
  public const string GAME_ITEM_SELLING_PRICE = "GameItemSellingPrice";

  public int GameItemAssociatedId;
  public int GameItemSellingPrice;

  public GameItemOffer(
    int id,
    string name,
    string offerType,
    string offerSection,
    int buyingPrice,
    bool isPremium,
    int gameItemAssociatedId,
    int gameItemSellingPrice) : base(id, name, offerType, offerSection, buyingPrice, isPremium)
  {
    GameItemAssociatedId = gameItemAssociatedId;
    GameItemSellingPrice = gameItemSellingPrice;
  }

  public GameItemOffer(JsonData jsonData) : base(jsonData)
  {
    // Both keys must be present and hold JSON integers for these casts to succeed.
    GameItemAssociatedId = (int)jsonData[GAME_ITEM_ASSOCIATED_ID];
    GameItemSellingPrice = (int)jsonData[GAME_ITEM_SELLING_PRICE];
  }
}
