/*
 * Runs the shop's purchase confirmation for one offer. CreateDialog fills the prompt text and
 * image and binds the confirm button to BuyOffer for that offer. BuyOffer checks the gem or coin
 * balance, hands the grant to AddBoughtOffer and closes. AddBoughtOffer branches on the offer's
 * type string to add resources, an inventory item or a generic upgrade. Close clears the button's
 * listeners, so each CreateDialog binds a fresh one.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyConfirmationDialog : MonoBehaviour, IGameDialog
{
    [SerializeField]
    Text ConfirmBuyText;

    [SerializeField]
    Image ConfirmBuyObjectImage;

    [SerializeField]
    Button ConfirmBuyButton;

    public void CreateDialog(Offer offer)
    {
        // Premium offers are priced in gems and others in coins; the localized BUY_ITEM template
        // gets the name, price and currency word as arguments 0, 1 and 2.
        string resource = offer.IsPremium == true ? Managers.Language.Texts[TextKeys.GEMS] : Managers.Language.Texts[TextKeys.COINS];
        ConfirmBuyText.text = string.Format(Managers.Language.Texts[TextKeys.BUY_ITEM],
            offer.Name, offer.BuyingPrice, resource);

        ConfirmBuyObjectImage.sprite = UIManagers.Sprites.GetShopSprite(offer.Id);

        // The listener captures this offer and stays until Close removes it; without that removal,
        // reopening for a second offer would stack listeners and one tap would buy both.
        ConfirmBuyButton.onClick.AddListener(() => BuyOffer(offer));
        Open();
    }

    public void Open() { 
        gameObject.SetActive(true);
    }

    public void Close()
    {
        ConfirmBuyButton.onClick.RemoveAllListeners();
        gameObject.SetActive(false);
    }

    void BuyOffer(Offer offer)
    {
        // Uses the same premium test as CreateDialog, so the balance checked and charged is the
        // currency shown in the prompt.
        string resourceType = offer.IsPremium ? "GEM_RESOURCE" : "COIN_RESOURCE";
        string type = offer.OfferType;

        // Resource offers are charged before they are granted; AddBoughtOffer's resource branch
        // has no failure return.
        if (type.Equals("RESOURCE_OFFER"))
        {
            ResourceOffer resourceOffer = offer as ResourceOffer;
            if (resourceOffer.IsPaid)
            {
            }
            else if (Managers.Resources.GetResource(resourceType) >= offer.BuyingPrice) {
                Managers.Resources.RemoveResources(resourceType, offer.BuyingPrice);
                AddBoughtOffer(offer);
            }
            else
            {
                UIManagers.Shop.OpenPremiumAlertDialog(Managers.Language.Texts[TextKeys.NO_GEMS_RESOURCE]);
                Managers.Audio.PlaySound("ERROR_SOUND");
            }
        }
        else if (Managers.Resources.GetResource(resourceType) >= offer.BuyingPrice)
        {
            if (AddBoughtOffer(offer))
            {
                Managers.Resources.RemoveResources(resourceType, offer.BuyingPrice);
            }
            
        }
        else
        {
            // The shortfall message names the currency this offer is priced in.
            if (offer.IsPremium)
            {
                UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.NO_GEMS_RESOURCE]);
            }
            else
            {
                UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.NO_COINS_RESOURCE]);
            }
            Managers.Audio.PlaySound("ERROR_SOUND");
        }

        // Every path reaches this, so the dialog closes and drops its button listener after one
        // tap.
        Close();
    }

    /// <summary>
    /// Grants an offer by its OfferType string and returns whether it was granted. Granted items
    /// and resources also play the buying sound and send an analytics event whose name and single
    /// parameter key share the category text and carry the offer's name.
    /// </summary>
    bool AddBoughtOffer(Offer offer)
    {
        if (offer.OfferType.Equals("RESOURCE_OFFER"))
        {
            ResourceOffer resourceOffer = offer as ResourceOffer;
            Managers.Resources.AddResources(resourceOffer.ResourceType, resourceOffer.ResourceQuantity);
            Managers.Audio.PlaySound("BUYING_SOUND");
            // Send an event
            string name = "BUYED_RESOURCE";
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("BUYED_RESOURCE", resourceOffer.Name);
            AnalyticsHelper.CreateEvent(name, parameters);

            return true;
        }
        else if (offer.OfferType.Equals("GAME_ITEM_OFFER"))
        {
            // A full inventory refuses the item, alerts and returns false, which makes BuyOffer
            // skip the charge.
            if (!Managers.Inventory.IsFull())
            {
                GameItemOffer gameItemOffer = offer as GameItemOffer;
                Managers.Inventory.AddItem(gameItemOffer.GameItemAssociatedId);
                Managers.Audio.PlaySound("BUYING_SOUND");
                // Send an event
                string name = "BUYED_GAME_ITEM";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("BUYED_GAME_ITEM", gameItemOffer.Name);
                AnalyticsHelper.CreateEvent(name, parameters);

                return true;
            }
            else
            {
                UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.NEED_INVENTORY_SPACE]);
                Managers.Audio.PlaySound("ERROR_SOUND");
                return false;
            }
           
        }
        else if (offer.OfferType.Equals("GENERIC_OFFER"))
        {
            // Generic offers switch on Id. The shop is refreshed after the house, energy capacity
            // and inventory capacity upgrades, but not after the energy refill.
            if(offer.Id == OfferId.HOUSE_REFORM)
            {
                //Expande al isla
                Vector2 newIslandSize = Managers.Player.GetHouseSize() + new Vector2(2, 2);
                // House size grows by 2 on each axis, so a 6x6 house becomes 8x8.
                Managers.Player.SetNewHouseSize(newIslandSize);
                UIManagers.Shop.Refresh();
                // Send an event
                string name = "BUYED_GENERIC_OFFER";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("BUYED_GENERIC_OFFER", offer.Name);
                AnalyticsHelper.CreateEvent(name, parameters);
            }
            else if(offer.Id == OfferId.ENERGY_REFILL)
            {
                //Llena la energia
                Managers.Energy.FillEnergy();
                // Send an event
                string name = "BUYED_GENERIC_OFFER";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("BUYED_GENERIC_OFFER", offer.Name);
                AnalyticsHelper.CreateEvent(name, parameters);
            }
            else if(offer.Id == OfferId.ENERGY_CAPACITY)
            {
                //totem
                Managers.Player.AddEnergyTotem();
                UIManagers.Shop.Refresh();
                // Send an event
                string name = "BUYED_GENERIC_OFFER";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("BUYED_GENERIC_OFFER", offer.Name);
                AnalyticsHelper.CreateEvent(name, parameters);
            }
            else if(offer.Id == OfferId.INVENTORY_CAPACITY)
            {
                //inventario
                Managers.Player.AddInventorySlot();
                UIManagers.Shop.Refresh();
                // Send an event
                string name = "BUYED_GENERIC_OFFER";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("BUYED_GENERIC_OFFER", offer.Name);
                AnalyticsHelper.CreateEvent(name, parameters);
            }
            // Generic offers all end here with the buying sound and a true return, so BuyOffer
            // then charges the price.
            Managers.Audio.PlaySound("BUYING_SOUND");
            return true;
        }
        else
        {
            // An unrecognised OfferType alerts and returns false, so nothing is charged.
            UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.SOMETHING_WENT_WRONG]);
            Managers.Audio.PlaySound("ERROR_SOUND");
            return false;
        }
    }
}
