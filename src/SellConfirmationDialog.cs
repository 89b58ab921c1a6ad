/*
 * Confirms selling an inventory item for coins. CreateDialog shows the offer's name, selling price
 * and item sprite and binds the button to SellGameItem. Selling deletes the item by its associated
 * id, credits the selling price in coins, refreshes the sell panel and closes. Close clears the
 * listener, so each opening binds one offer.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellConfirmationDialog : MonoBehaviour, IGameDialog
{
    [SerializeField]
    SellPanel sellPanel;
    [SerializeField]
    Text ConfirmSellText;

    [SerializeField]
    Image ConfirmSellObjectImage;

    [SerializeField]
    Button ConfirmSellButton;

    public void CreateDialog(GameItemOffer gameItemOffer)
    {

        ConfirmSellText.text = string.Format(Managers.Language.Texts[TextKeys.SELL_ITEM],
            gameItemOffer.Name, gameItemOffer.GameItemSellingPrice);

        ConfirmSellObjectImage.sprite = UIManagers.Sprites.GetInventorySprite(gameItemOffer.GameItemAssociatedId);

        ConfirmSellButton.onClick.AddListener(() => SellGameItem(gameItemOffer));
        Open();
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        ConfirmSellButton.onClick.RemoveAllListeners();
        gameObject.SetActive(false);
    }

    void SellGameItem(GameItemOffer gameItemOffer)
    {
        Managers.Inventory.DeleteItemById(gameItemOffer.GameItemAssociatedId);
        Managers.Resources.AddResources("COIN_RESOURCE", gameItemOffer.GameItemSellingPrice);
        Managers.Audio.PlaySound("SELLING_SOUND");

        sellPanel.Refresh();

        Close();
    }

}
