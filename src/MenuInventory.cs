/*
 * Draws the inventory grid and opens item options on tap. Startup binds each child button of the
 * layout to its slot index, subscribes Refresh to the INVENTORY_CHANGED message and draws once;
 * OnDestroy unsubscribes. Refresh caches the item list that OpenNewOptionsDialog later indexes, so
 * it must run before any tap.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(OptionsDialogFactory))]
public class MenuInventory : MonoBehaviour, IContentLayout
{

    [SerializeField]
    private GameObject MenuInventoryLayout;

    [SerializeField]
    private Button InventorySlotButton;

    [SerializeField]
    private Sprite UnlockableSlotTexture;

    private OptionsDialogFactory OptionsDialogFactory;

    List<GameItem> inventoryItems;

    public void Startup()
    {
        OptionsDialogFactory = GetComponent<OptionsDialogFactory>();   
        for (int i = 0; i < MenuInventoryLayout.transform.childCount; i++)
        {
            Button button = MenuInventoryLayout.transform.GetChild(i).GetComponent<Button>();
            // A per-iteration copy is needed because the lambda would otherwise capture the shared
            // loop variable, and every button would pass childCount.
            int slotPosition = i;
            button.onClick.AddListener(() => OpenNewOptionsDialog(slotPosition));
        }

        Messenger.AddListener("INVENTORY_CHANGED", Refresh);
        Refresh();
    }

    public void Refresh()
    {
        inventoryItems = Managers.Inventory.GetAllItems();

        int playerAvailableSlots = Managers.Player.GetInventorySlots();

        // Each slot takes one of three states by index. With 3 items, 5 unlocked slots and 8
        // children, slots 0–2 show items, 3–4 show the empty slot sprite and 5–7 show the locked
        // texture.
        for (int i = 0; i < MenuInventoryLayout.transform.childCount; i++)
        {
            //Aqui va a buscar los items
            if (i < inventoryItems.Count)
            {
                //Full slot
                Button button = MenuInventoryLayout.transform.GetChild(i).GetComponent<Button>();
                MenuInventoryLayout.transform.GetChild(i).transform.GetChild(0).GetComponent<Image>().sprite = AssignSlotButtonImage(i);
                // Filled slots draw on the child image and make it opaque white, so the sprite
                // shows untinted.
                MenuInventoryLayout.transform.GetChild(i).transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
            else if (i < playerAvailableSlots)
            {
                //Empty available slots
                Button button = MenuInventoryLayout.transform.GetChild(i).GetComponent<Button>();
                button.image.sprite = InventorySlotButton.image.sprite;
                // Empty and locked slots make the child image fully transparent, hiding any sprite
                // left from an earlier item.
                MenuInventoryLayout.transform.GetChild(i).transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 0);

            }
            else
            {
                Button button = MenuInventoryLayout.transform.GetChild(i).GetComponent<Button>();
                button.image.sprite = UnlockableSlotTexture;
                MenuInventoryLayout.transform.GetChild(i).transform.GetChild(0).GetComponent<Image>().color = new Color(0, 0, 0, 0);
            }

        }
    }

    private Sprite AssignSlotButtonImage(int slotPosition)
    {
        GameItem gameItem = inventoryItems[slotPosition];
        Sprite buttonSprite = UIManagers.Sprites.GetInventorySprite(gameItem.Id);
        return buttonSprite;
    }

    private void OpenNewOptionsDialog(int slotPosition)
    {
        // Taps on empty or locked slots are ignored. For a filled slot, the slot's world position
        // is passed along with the item and its index.
        if (slotPosition < inventoryItems.Count)
        {
            GameItem gameItem = inventoryItems[slotPosition];
            Vector2 slotPos = MenuInventoryLayout.transform.GetChild(slotPosition).position;
            OptionsDialogFactory.OpenNewOptionsDialog(gameItem, slotPos, slotPosition);
        }
        else return;
    }

    private void OnDestroy()
    {
        Messenger.RemoveListener("INVENTORY_CHANGED", Refresh);
    }
}
