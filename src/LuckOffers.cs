/*
 * Fills two fixed panels with the premium chest and key offers from the shop manager's LuckyOffers
 * lookup. Each panel gets the offer name, the price and a buy handler that opens the confirmation
 * dialog. Unlike the other offer panels, no sprite is assigned here.
 */
using UnityEngine;
using UnityEngine.UI;

public class LuckOffers : MonoBehaviour, IContentLayout
{
    [SerializeField]
    GameObject FirstLuckOfferPanel;
    
    [SerializeField]
    GameObject SecondLuckOfferPanel;
    
    public void Startup()
    {
        FillDailyOfferInfo(FirstLuckOfferPanel.transform, Managers.Shop.LuckyOffers["PREMIUM_CHEST_LUCK_OFFER"]);
        FillDailyOfferInfo(SecondLuckOfferPanel.transform, Managers.Shop.LuckyOffers["KEY_LUCK_OFFER"]);
    }
    
    /// <summary>
    /// Child 1 of the panel is skipped; only the name at child 0 and the button at child 2 are
    /// read.
    /// </summary>
    private void FillDailyOfferInfo(Transform offerPanel, GameItemOffer offer)
    {
        Text offerText = offerPanel.GetChild (0).GetComponent<Text>();
        offerText.text = offer.Name;
        
        Transform offerButton = offerPanel.GetChild (2);
        offerButton.GetComponent<Button>().onClick.AddListener(() => UIManagers.Shop.OpenBuyConfirmationDialog(offer));
        Text offerPrice = offerButton.GetChild (0).GetComponent<Text>();
        offerPrice.text = offer.BuyingPrice.ToString();
    }
}
