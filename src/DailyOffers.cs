/*
 * Fills two fixed shop panels with the daily offers stored under two keys in the shop manager's
 * DailyOffers lookup. For each offer it writes the name, the shop sprite and the price into the
 * panel's children, and wires the buy button to open the purchase confirmation dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyOffers : MonoBehaviour, IContentLayout
{
    [SerializeField]
    GameObject FirstDailyOfferPanel;
    
    [SerializeField]
    GameObject SecondDailyOfferPanel;

    public void Startup()
    {
        FillDailyOfferInfo(FirstDailyOfferPanel.transform, Managers.Shop.DailyOffers["FIRST_DAILY_OFFER"]);
        FillDailyOfferInfo(SecondDailyOfferPanel.transform, Managers.Shop.DailyOffers["SECOND_DAILY_OFFER"]);
    }
    
    /// <summary>
    /// Each panel must keep this child order: child 0 is the name text, the first child of child 1
    /// is the image, and child 2 is the button, whose first child shows the price.
    /// </summary>
    private void FillDailyOfferInfo(Transform offerPanel, GameItemOffer offer)
    {
        Text offerText = offerPanel.GetChild (0).GetComponent<Text>();
        offerText.text = offer.Name;

        Image image = offerPanel.GetChild (1).GetChild (0).GetComponent<Image>();
        image.sprite = UIManagers.Sprites.GetShopSprite(offer.Id);

        Transform offerButton = offerPanel.GetChild (2);
        offerButton.GetComponent<Button>().onClick.AddListener(() => UIManagers.Shop.OpenBuyConfirmationDialog(offer));
        Text offerPrice = offerButton.GetChild (0).GetComponent<Text>();
        offerPrice.text = offer.BuyingPrice.ToString();
    }
}
