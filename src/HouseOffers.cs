/*
 * Builds one slot per house offer by instantiating a prefab under a content container. Each slot
 * gets the offer's name, sprite, price, buy handler and currency icon. For the house reform offer,
 * once the player's house size on x reaches 10, the slot is dimmed and its button shows a
 * max-level alert instead. Refresh destroys the existing slots and rebuilds the list from the shop
 * manager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HouseOffers : MonoBehaviour, IContentLayout
{
    [SerializeField]
    GameObject HouseOfferContent;

    [SerializeField]
    GameObject HouseOfferSlot;

    [SerializeField]
    Sprite CoinImage;

    [SerializeField]
    Sprite GemImage;

    public void Startup()
    {
        List<Offer> houseOffers = Managers.Shop.HouseOffers;

        foreach (Offer houseOffer in houseOffers) {
            GameObject houseOfferSlot = GameObject.Instantiate (HouseOfferSlot);
            // Passing false keeps the prefab's local layout relative to the container rather than
            // its world position.
            houseOfferSlot.transform.SetParent (HouseOfferContent.transform, false);
            FillDailyOfferInfo (houseOfferSlot.transform, houseOffer);

            // Example: house size x of 10 gives a half-transparent slot whose click opens the
            // alert; x of 9.5 keeps the buy handler set just above.
            if (houseOffer.Id == OfferId.HOUSE_REFORM) {
                if (Managers.Player.GetHouseSize().x >= 10f) {
                    houseOfferSlot.GetComponent<CanvasGroup> ().alpha = .5f;
                    Transform offerButton = houseOfferSlot.transform.GetChild(2);
                    Button button = offerButton.GetComponent<Button> ();
                    button.onClick.RemoveAllListeners ();
                    button.onClick.AddListener(() => UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.MAX_HOUSE_LEVEL]));
                }
            }
        }
    }

    public void Refresh() {
        // Destroy is deferred until the end of the frame, so childCount does not shrink during the
        // loop and every old slot is visited. Old slots still exist briefly alongside the new ones
        // that Startup adds.
        for (int i = 0; i < HouseOfferContent.transform.childCount; i++) {
            Destroy (HouseOfferContent.transform.GetChild (i).gameObject);
        }
        Startup ();
    }

    private void FillDailyOfferInfo(Transform offerSlot, Offer offer)
    {
        Text offerText = offerSlot.GetChild (0).GetComponent<Text>();
        offerText.text = offer.Name;

        Image image = offerSlot.GetChild (1).GetChild (0).GetComponent<Image>();
        image.sprite = UIManagers.Sprites.GetShopSprite(offer.Id);

        Transform offerButton = offerSlot.GetChild (2);
        offerButton.GetComponent<Button>().onClick.AddListener(() => UIManagers.Shop.OpenBuyConfirmationDialog(offer));
        Text offerPrice = offerButton.GetChild (0).GetComponent<Text>();
        offerPrice.text = offer.BuyingPrice.ToString();

        // Child 1 of the button is the currency icon: the gem sprite for premium offers, the coin
        // sprite otherwise.
        if (offer.IsPremium) {
            offerButton.GetChild (1).GetComponent<Image> ().sprite = GemImage;
        } else {
            offerButton.GetChild (1).GetComponent<Image> ().sprite = CoinImage;
        }
    }
}
