/*
 * Opens a premium chest. With three or more free slots it removes the chest and claims four random
 * rewards, with no key needed. Otherwise it alerts with the shortfall: 8 slots and 6 items leave 2
 * free and ask for 1 more. It closes afterwards on either path.
 */
using UnityEngine;
using UnityEngine.UI;

public class PremiumChestDialog : MonoBehaviour, IGameDialog
{
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OpenChest()
    {
        // Determine how much free space your inventory has
        int freeSpace = Managers.Player.GetInventorySlots() - Managers.Inventory.GetAllItems().Count;
        if (freeSpace >= 3)
        {
            Managers.Inventory.DeleteItemById(GameItemId.PREMIUM_LUCKY_CHEST);
            for (int i = 0; i < 4; i++)
            {
                Managers.Rewards.ClaimReward(Managers.Rewards.GetReward(Managers.Rewards.GetRandomRewardId()));

            }
        }
        else
        {
            int neededInventorySpace = 3 - freeSpace;
            UIManagers.Inventory.OpenAlertDialog(string.Format(Managers.Language.Texts[TextKeys.CHEST_NEEDS_INVENTORY_SPACE], neededInventorySpace));
            Managers.Audio.PlaySound("ERROR_SOUND");

        }

        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
