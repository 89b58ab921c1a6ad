/*
 * Turns a convertible inventory item into currency. CreateDialog shows the item's name and sprite
 * and binds the confirm button to ConvertToResource with the item's id and slot. The conversion
 * deletes that slot's item, credits a fixed amount, announces it and closes. Close clears the
 * listener, so each opening binds only its own item.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConversionDialog : MonoBehaviour, IGameDialog
{
    /// <summary>
    /// Fixed payouts per conversion: a blue rock gives 2 blue coins, wood sticks give 24 wood and a
    /// ruby gives 2 gems.
    /// </summary>
    private const int BLUE_COINS_CONVERSION = 2;

    private const int WOOD_CONVERSION = 24;

    private const int GEMS_CONVERSION = 2;
    [SerializeField]
    Text ItemName;

    [SerializeField]
    Image ItemImage;

    [SerializeField]
    Button ConfirmationButton;

    public void CreateDialog(GameItem item, int itemPosition)
    {
        ItemName.text = item.Name;
        ItemImage.sprite = UIManagers.Sprites.GetInventorySprite(item.Id);
        SetListener(item.Id, itemPosition);
        Open();
    }

    void SetListener(int itemId, int itemPosition)
    {
        ConfirmationButton.onClick.AddListener(() => ConvertToResource(itemId, itemPosition));
    }

    private void ConvertToResource(int itemId, int itemPosition)
    {
        // The slot position decides what gets deleted, while the id only picks the payout. An id
        // outside the three cases leaves inventory and resources untouched, but the dialog still
        // closes.
        switch (itemId)
        {
            case GameItemId.BLUE_ROCK:
                Managers.Inventory.DeleteItem(itemPosition);
                Managers.Resources.AddResources("BLUE_COIN_RESOURCE", BLUE_COINS_CONVERSION);
                UIManagers.Inventory.OpenAlertDialog(string.Format(Managers.Language.Texts[TextKeys.ACQUIRED_BLUE_COINS], BLUE_COINS_CONVERSION));
                Managers.Audio.PlaySound("REWARD_SOUND");
                break;
            case GameItemId.WOOD_STICKS:
                Managers.Inventory.DeleteItem(itemPosition);
                Managers.Resources.AddResources("WOOD_RESOURCE", WOOD_CONVERSION);
                UIManagers.Inventory.OpenAlertDialog(string.Format(Managers.Language.Texts[TextKeys.ACQUIRED_WOOD_STICKS], WOOD_CONVERSION));
                Managers.Audio.PlaySound("REWARD_SOUND");
                break;
            case GameItemId.RUBY:
                Managers.Inventory.DeleteItem(itemPosition);
                Managers.Resources.AddResources("GEM_RESOURCE", GEMS_CONVERSION);
                UIManagers.Inventory.OpenAlertDialog(string.Format(Managers.Language.Texts[TextKeys.ACQUIRED_GEMS], GEMS_CONVERSION));
                Managers.Audio.PlaySound("REWARD_SOUND");
                break;
            default:
                break;
        }
        Close();
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        ConfirmationButton.onClick.RemoveAllListeners();
        gameObject.SetActive(false);
    }
}
