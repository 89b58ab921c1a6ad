/*
 * Confirms dropping an inventory item. CreateDialog clears earlier bindings before binding the
 * drop button to the given slot, so one tap deletes only the latest slot's item.
 */
using UnityEngine;
using UnityEngine.UI;

public class DropDialog : MonoBehaviour, IGameDialog
{
    [SerializeField]
    Button dropButton;

    public void CreateDialog(int itemPosition)
    {
        dropButton.onClick.RemoveAllListeners();
        dropButton.onClick.AddListener(() => DropItem(itemPosition));
        Open();
    }

    public void DropItem(int itemPosition)
    {
        Managers.Inventory.DeleteItem(itemPosition);
        Managers.Audio.PlaySound("INVENTORY_DROP_SOUND");
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
