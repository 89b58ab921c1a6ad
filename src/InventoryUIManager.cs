/*
 * Routes inventory UI requests to dialog objects assigned in the Inspector. Startup caches the
 * inventory and main menu components, and PostStartup starts both menus before marking the manager
 * ready. OpenItemActionDialog picks a dialog by the item's type string. The alert methods all
 * drive an AlertDialog component and differ only in which container object is shown.
 */
using UnityEngine;

[RequireComponent(typeof(MenuInventory))]
[RequireComponent(typeof(MenuMain))]
[RequireComponent(typeof(SpriteManager))]
public class InventoryUIManager : MonoBehaviour, IGameManager
{
    public ManagerStatus status { get; private set; }

    private MenuInventory menuInventory;
    private MenuMain menuMain;

    [SerializeField]
    private GameObject BlueprintActionDialog;

    [SerializeField]
    private GameObject ChestActionDialog;

    [SerializeField]
    private GameObject PremiumChesActionDialog;

    [SerializeField]
    private GameObject MapActionDialog;

    [SerializeField]
    private GameObject InsectBaitDialog;

    [SerializeField]
    private GameObject FishBaitDialog;

    [SerializeField]
    private GameObject ConversionDialog;

    [SerializeField]
    private GameObject DropItemDialogBackground;

    [SerializeField]
    private GameObject AlertDialogContainer;

    [SerializeField]
    private GameObject WoodAlertDialogContainer;

    [SerializeField]
    private GameObject BlueCoinsAlertDialogContainer;

    [SerializeField]
    private GameObject KeysAlertDialogContainer;

    public void Startup()
    {
        status = ManagerStatus.Initializing;
        menuInventory = GetComponent<MenuInventory>();
        menuMain = GetComponent<MenuMain>();

        status = ManagerStatus.Started;
    }

    public void PostStartup()
    {
        menuInventory.Startup();
        menuMain.Startup();

        status = ManagerStatus.Ready;
    }

    public void OpenItemActionDialog(GameItem gameItem, int itemPosition)
    {
        string gameItemType = gameItem.ItemType;

        // Any type string not listed here opens nothing.
        switch (gameItemType)
        {
            case "BLUEPRINT_ITEM":
                // The sprite is looked up under the item's id minus 1000, so a blueprint with id
                // 1012 shows inventory sprite 12. The dialog also receives the cast item and its
                // slot.
                Sprite furnitureSprite = UIManagers.Sprites.GetInventorySprite(gameItem.Id - 1000);
                BlueprintActionDialog.GetComponent<BlueprintDialog>().CreateDialog((BlueprintItem)gameItem, furnitureSprite, itemPosition);
                break;
            case "CHEST_ITEM":
                // The chest, premium chest, map and bait dialogs only open. Their button actions
                // read the inventory themselves, so no item or slot is passed.
                ChestActionDialog.GetComponent<ChestDialog>().Open();
                break;
            case "PREMIUM_CHEST_ITEM":
                PremiumChesActionDialog.GetComponent<PremiumChestDialog>().Open();
                break;
            case "MAP_ITEM":
                MapActionDialog.GetComponent<MapDialog>().Open();
                break;
            case "INSECT_BAIT_ITEM":
                InsectBaitDialog.GetComponent<InsectBaitDialog>().Open();
                break;
            case "FISH_BAIT_ITEM":
                FishBaitDialog.GetComponent<FishBaitDialog>().Open();
                break;
            case "CONVERSION_ITEM":
                // The conversion dialog needs the slot because it deletes the item by position.
                ConversionDialog.GetComponent<ConversionDialog>().CreateDialog(gameItem, itemPosition);
                break;
        }
    }

    public void OpenItemDropDialog(int itemPosition)
    {
        // The slot is passed on because DropDialog deletes the item at that position.
        DropItemDialogBackground.GetComponent<DropDialog>().CreateDialog(itemPosition);
    }

    public void OpenAlertDialog(string message)
    {
        AlertDialogContainer.GetComponent<AlertDialog>().CreateDialog(message);
    }

    public void OpenWoodAlertDialog(string message)
    {
        // Each container must carry an AlertDialog component; otherwise GetComponent returns null
        // and the call throws.
        WoodAlertDialogContainer.GetComponent<AlertDialog>().CreateDialog(message);
    }

    public void OpenBlueCoinsAlertDialog(string message)
    {
        BlueCoinsAlertDialogContainer.GetComponent<AlertDialog>().CreateDialog(message);
    }

    public void OpenKeysAlertDialog(string message)
    {
        KeysAlertDialogContainer.GetComponent<AlertDialog>().CreateDialog(message);
    }
}
