/*
 * Opens a lucky chest from the inventory. OpenChest needs a lucky key in the inventory and at
 * least two free slots. It then removes the key and the chest and claims four random rewards;
 * otherwise it shows an alert with an error sound. Every path ends by closing the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChestDialog : MonoBehaviour, IGameDialog
{
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OpenChest()
    {
        // Determine how many items in your inventory you have
        int inventoryItemsCount = Managers.Inventory.GetAllItems().Count;

        int inventoryCapacity = Managers.Player.GetInventorySlots();

        if (Managers.Inventory.IsItemInInventory(GameItemId.LUCKY_KEY))
        {
            // Free space is capacity minus current item count. With 10 slots and 9 items it is 1,
            // so the else branch asks for 2 - 1 = 1 more slot.
            int freeSpace = inventoryCapacity - inventoryItemsCount;
            if (freeSpace >= 2)
            {
                Managers.Inventory.DeleteItemById(GameItemId.LUCKY_KEY); //Este un item ya que los resources no se guardan en el inventario
                Managers.Inventory.DeleteItemById(GameItemId.LUCKY_CHEST);
                for (int i = 0; i < 4; i++)
                {
                    Managers.Rewards.ClaimReward(Managers.Rewards.GetReward(Managers.Rewards.GetRandomRewardId()));

                }
            }
            else
            {
                int neededInventorySpace = 2 - freeSpace;
                UIManagers.Inventory.OpenAlertDialog(string.Format(Managers.Language.Texts[TextKeys.CHEST_NEEDS_INVENTORY_SPACE], neededInventorySpace));
                Managers.Audio.PlaySound("ERROR_SOUND");

            }
        }
        else
        {
            UIManagers.Inventory.OpenKeysAlertDialog(Managers.Language.Texts[TextKeys.NO_KEY]);
            Managers.Audio.PlaySound("ERROR_SOUND");
        }

        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
