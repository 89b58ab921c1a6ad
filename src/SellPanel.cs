/*
 * Shows the player's inventory on a fixed set of buttons already under SellContent. The first
 * buttons show held items, each opening a sell confirmation dialog. Later buttons up to the
 * inventory slot count show an empty slot sprite, and the rest show a locked sprite. Startup
 * refreshes once and subscribes Refresh to INVENTORY_CHANGED; OnDestroy removes that subscription.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SellPanel : MonoBehaviour {

    [SerializeField]
    GameObject SellContent;

    [SerializeField]
    Button InventorySlotButton;

    [SerializeField]
    Sprite UnlockableSlotTexture;

    List<GameItem> _gameItems = new List<GameItem>();

    public void Startup()
    {
        Refresh ();
        Messenger.AddListener ("INVENTORY_CHANGED", Refresh);
    }

    public void Refresh() {
        // FillSellingInfo adds a listener on every refresh, so without this clearing one click
        // would open a dialog for each past refresh.
        RemoveAllSellSlotsListeners ();
        _gameItems = Managers.Inventory.GetAllItems ();
        
        int inventorySlots = Managers.Player.GetInventorySlots ();

        // Example with 12 buttons, 3 items and 8 slots: buttons 0–2 show items, 3–7 show the empty
        // slot sprite, and 8–11 show the locked sprite. Items beyond the button count are not
        // shown.
        for (int i = 0; i < SellContent.transform.childCount; i++) {
            Button button = SellContent.transform.GetChild (i).GetComponent<Button> ();
            if (i < _gameItems.Count) {
                FillSellingInfo (button.transform, Managers.Shop.OfferFactory.GetGameItemOffer(_gameItems[i].Id));
                button.transform.GetChild (0).GetComponent<Image> ().color = new Color (1, 1, 1, 1);
            } else if (i < inventorySlots) {
                button.image.sprite = InventorySlotButton.image.sprite;
                // Zero alpha hides the item icon child on buttons that hold no item.
                button.transform.GetChild (0).GetComponent<Image> ().color = new Color (0, 0, 0, 0);
            } else {
                button.image.sprite = UnlockableSlotTexture;
                button.transform.GetChild (0).GetComponent<Image> ().color = new Color (0, 0, 0, 0);
            }
        }
    }

    private void FillSellingInfo(Transform sellSlot, GameItemOffer gameItemOffer) {

        sellSlot.GetComponent<Button>().onClick.AddListener(() => UIManagers.Shop.OpenSellConfirmationDialog(gameItemOffer));

        Image sellItemImage = sellSlot.GetChild(0).GetComponent<Image>();
        sellItemImage.sprite = UIManagers.Sprites.GetInventorySprite (gameItemOffer.GameItemAssociatedId);
    }

    private void RemoveAllSellSlotsListeners() {
        for (int i = 0; i < SellContent.transform.childCount; i++) {
            SellContent.transform.GetChild (i).GetComponent<Button> ().onClick.RemoveAllListeners ();
        }
    }

    void OnDestroy () {
        Messenger.RemoveListener ("INVENTORY_CHANGED", Refresh);
    }
}
