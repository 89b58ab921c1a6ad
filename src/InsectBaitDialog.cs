/*
 * Uses an insect bait: activates the bait booster, removes the insect bait item by id, shows a
 * confirmation alert and closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class InsectBaitDialog : MonoBehaviour, IGameDialog
{
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void UseBait()
    {
        Managers.Booster.UseInsectBait();
        Managers.Inventory.DeleteItemById(GameItemId.INSECT_BAIT);
        UIManagers.Inventory.OpenAlertDialog("Insect bait active! :)");
        Close();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
