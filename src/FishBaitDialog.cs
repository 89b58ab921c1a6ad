/*
 * Uses a fish bait: activates the bait booster, removes the fish bait item by id, shows a
 * confirmation alert and closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishBaitDialog : MonoBehaviour, IGameDialog
{
    public void Open()
    {
        gameObject.SetActive(true);
    }


    public void UseBait()
    {
        Managers.Booster.UseFishBait();
        Managers.Inventory.DeleteItemById(GameItemId.FISH_BAIT);
        UIManagers.Inventory.OpenAlertDialog("Fish bait active! :)");
        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
