/*
 * Fills the refill and totem energy panels from the shop manager's EnergyOffers lookup. Once the
 * player owns 5 or more energy totems, it also dims the totem panel and turns its button into a
 * max-capacity alert. Refresh simply reruns Startup, which lets the totem cap take effect after a
 * purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyOffers : MonoBehaviour
{
    [SerializeField]
    GameObject FirstEnergyOfferPanel;
    
    [SerializeField]
    GameObject SecondEnergyOfferPanel;

    public void Startup()
    {
        FillDailyOfferInfo(FirstEnergyOfferPanel.transform, Managers.Shop.EnergyOffers["REFILL_ENERGY_OFFER"]);
        FillDailyOfferInfo(SecondEnergyOfferPanel.transform, Managers.Shop.EnergyOffers["TOTEM_ENERGY_OFFER"]);

        // This check must run after the fill above, because the fill has just bound the buy
        // handler and this block replaces it. With 5 totems the dialog is never reachable; with 4
        // the buy handler stays.
        if (Managers.Player.GetEnergyTotems() >= 5) {
            SecondEnergyOfferPanel.GetComponent<CanvasGroup> ().alpha = .5f;
            Transform offerButton = SecondEnergyOfferPanel.transform.GetChild (2);
            Button button = offerButton.GetComponent<Button> ();
            button.onClick.RemoveAllListeners ();
            button.onClick.AddListener(() => UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.MAX_ENERGY_CAPACITY]));
        }
    }

    public void Refresh() {
        Startup ();
    }

    private void FillDailyOfferInfo(Transform offerPanel, Offer offer)
    {
        Text offerText = offerPanel.GetChild (0).GetComponent<Text>();
        offerText.text = offer.Name;

        Image image = offerPanel.GetChild (1).GetChild (0).GetComponent<Image>();
        image.sprite = UIManagers.Sprites.GetShopSprite(offer.Id);

        Transform offerButton = offerPanel.GetChild (2);
        Button button = offerButton.GetComponent<Button> ();
        // Clearing first means each Refresh leaves exactly one buy handler on the button instead
        // of adding another.
        button.onClick.RemoveAllListeners ();
        button.onClick.AddListener(() => UIManagers.Shop.OpenBuyConfirmationDialog(offer));
        Text offerPrice = offerButton.GetChild (0).GetComponent<Text>();
        offerPrice.text = offer.BuyingPrice.ToString();
    }
}
