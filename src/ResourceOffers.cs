/*
 * Creates one shop slot per resource offer and routes it by its ResourceType string into the coin,
 * wood or blue coin container. Offers with any other type get no slot. Each slot shows the name,
 * the quantity, the shop sprite, the price, a currency icon and a resource icon, and its button
 * opens the buy confirmation dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ResourceOffers : MonoBehaviour
{
    [SerializeField]
    GameObject CoinsOfferContent;

    [SerializeField]
    GameObject WoodOfferContent;

    [SerializeField]
    GameObject BlueCoinsOfferContent;

    [SerializeField]
    GameObject ResourceOfferSlotPrefab;

    [SerializeField]
    Sprite CoinImage;

    [SerializeField]
    Sprite GemImage;

    [SerializeField]
    Sprite CoinsImage;

    [SerializeField]
    Sprite WoodImage;

    [SerializeField]
    Sprite BlueCoins;

    public void Startup()
    {
        List<Offer> resourceOffers = Managers.Shop.ResourceOffers;
        
        // Declaring the loop variable as ResourceOffer makes foreach cast each Offer in the list,
        // so an element of another type throws InvalidCastException.
        foreach (ResourceOffer resourceOffer in resourceOffers) {
            CreateOfferSlot (resourceOffer);
        }
    }

    private void CreateOfferSlot(ResourceOffer offer) {
        GameObject resourceOfferSlot;

        // The prefab is instantiated only inside a matching branch, so an unknown type returns
        // before any slot is created.
        if (offer.ResourceType.Equals ("COIN_RESOURCE")) {
            resourceOfferSlot = GameObject.Instantiate (ResourceOfferSlotPrefab);
            resourceOfferSlot.transform.SetParent (CoinsOfferContent.transform, false);
        } else if (offer.ResourceType.Equals ("WOOD_RESOURCE")) {
            resourceOfferSlot = GameObject.Instantiate (ResourceOfferSlotPrefab);
            resourceOfferSlot.transform.SetParent (WoodOfferContent.transform, false);
        } else if (offer.ResourceType.Equals ("BLUE_COIN_RESOURCE")) {
            resourceOfferSlot = GameObject.Instantiate (ResourceOfferSlotPrefab);
            resourceOfferSlot.transform.SetParent (BlueCoinsOfferContent.transform, false);
        } else {
            return;
        }

        FillDailyOfferInfo(resourceOfferSlot.transform, offer);
    }

    private void FillDailyOfferInfo(Transform offerSlot, ResourceOffer offer)
    {
        Text offerText = offerSlot.GetChild (0).GetComponent<Text>();
        offerText.text = offer.Name;

        // The quantity text sits as the first child of the name text, not as a sibling of it.
        Text resourceQuantityText = offerSlot.GetChild (0).GetChild (0).GetComponent<Text> ();
        resourceQuantityText.text = offer.ResourceQuantity.ToString ();

        Image image = offerSlot.GetChild (1).GetChild (0).GetComponent<Image>();
        image.sprite = UIManagers.Sprites.GetShopSprite(offer.Id);

        Transform offerButton = offerSlot.GetChild (2);
        offerButton.GetComponent<Button>().onClick.AddListener(() => UIManagers.Shop.OpenBuyConfirmationDialog(offer));
        Text offerPrice = offerButton.GetChild (0).GetComponent<Text>();
        offerPrice.text = offer.BuyingPrice.ToString();

        // Currency icon cases: premium and not paid gives gem, non-premium gives coin. A premium
        // offer with IsPaid true matches neither branch and keeps whatever sprite the prefab
        // already has.
        if (!offer.IsPaid && offer.IsPremium) {
            offerButton.GetChild (1).GetComponent<Image> ().sprite = GemImage;
        } else if (!offer.IsPremium) {
            offerButton.GetChild (1).GetComponent<Image> ().sprite = CoinImage;
        }

        // The resource icon is nested one level below the quantity text, three levels under the
        // slot.
        if (offer.ResourceType.Equals ("COIN_RESOURCE")) {
            offerSlot.GetChild (0).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = CoinsImage;
        } else if (offer.ResourceType.Equals ("WOOD_RESOURCE")) {
            offerSlot.GetChild (0).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = WoodImage;
        } else if (offer.ResourceType.Equals ("BLUE_COIN_RESOURCE")) {
            offerSlot.GetChild (0).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = BlueCoins;
        }
    }
}
