/*
 * Opens a context dialog for an inventory item. The item type picks one of three reusable dialog
 * objects; the dialog's title is set to the item name, its buttons are rewired for this item and
 * slot, and it is placed beside the tapped slot before being shown. Standard items get only a drop
 * button; furniture, floor carpet and wallpaper items get place and drop; every other type gets
 * use and drop. Each button action closes its dialog, and the placement and texture actions also
 * close the inventory menu.
 */
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine;

public class OptionsDialogFactory : MonoBehaviour 
{
	[SerializeField]
	private GameObject StandardItemOptionsDialog;
	
	[SerializeField]
	private GameObject UsableItemOptionsDialog;

	[SerializeField]
	private GameObject FurnitureItemOptionDialog;

	[SerializeField]
	private GameObject MenuContainerLayout;

	[SerializeField]
	private GameObject MenuInventoryLayout;

	public void OpenNewOptionsDialog(GameItem gameItem, Vector2 inventorySlotButtonPosition, int itemPosition)
	{
		// The type string links these helpers. GetOptionDialogType always returns one of the three
		// names that GetDialogGameObject knows, so the lookup never yields null on this path.
		string optionDialogType = GetOptionDialogType(gameItem.ItemType);
		GameObject optionsDialog = GetDialogGameObject(optionDialogType);

		Text titleText = optionsDialog.transform.GetChild(1).GetComponent<Text>();
		titleText.text = gameItem.Name;

		SetOptionsDialogListener(optionsDialog, optionDialogType, gameItem, itemPosition);
		PositionOptionsDialog(optionsDialog, inventorySlotButtonPosition);

		optionsDialog.SetActive (true);
	}

	private string GetOptionDialogType(string gameItemType)
	{
		string optionDialogType = string.Empty;

		// A null or unknown item type falls through to the default case and gets the usable
		// dialog.
		switch (gameItemType) 
		{
		case "STANDARD_ITEM":
			optionDialogType = "STANDARD_ITEM_OPTIONS_DIALOG";
			break;
		case "FURNITURE_ITEM":
			optionDialogType = "FURNITURE_ITEM_OPTIONS_DIALOG";
			break;
		case "FLOOR_CARPET_ITEM":
			optionDialogType = "FURNITURE_ITEM_OPTIONS_DIALOG";
			break;
		case "WALLPAPER_ITEM":
			optionDialogType = "FURNITURE_ITEM_OPTIONS_DIALOG";
			break;
		default:
			optionDialogType = "USABLE_ITEM_OPTIONS_DIALOG";
			break;
		}

		return optionDialogType;
	}

	private GameObject GetDialogGameObject(string dialogType)
	{
		GameObject optionsDialog = null;

		switch (dialogType) 
		{
		case "STANDARD_ITEM_OPTIONS_DIALOG":
			optionsDialog = StandardItemOptionsDialog;
			break;
		case "USABLE_ITEM_OPTIONS_DIALOG":
			optionsDialog = UsableItemOptionsDialog;
			break;
		case "FURNITURE_ITEM_OPTIONS_DIALOG":
			optionsDialog = FurnitureItemOptionDialog;
			break;
		}

		return optionsDialog;
	}

	private void SetOptionsDialogListener(GameObject dialog, string optionsDialogType, GameItem gameItem, int itemPosition)
	{
		// Old listeners are cleared first because the dialog objects are reused. Otherwise a click
		// would also act on items shown earlier.
		if (optionsDialogType.Equals ("FURNITURE_ITEM_OPTIONS_DIALOG")) 
		{
			dialog.transform.GetChild(2).GetComponent<Button>().onClick.RemoveAllListeners();
			dialog.transform.GetChild(3).GetComponent<Button>().onClick.RemoveAllListeners();
			
			dialog.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(()=>
			{
				SetFurnitureToPlace(gameItem, dialog);
			}
				);
			
			dialog.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(()=>
			{
				UIManagers.Inventory.OpenItemDropDialog(itemPosition);
				Close(dialog);
			}
				);
		} 
		else if (optionsDialogType.Equals ("USABLE_ITEM_OPTIONS_DIALOG") ) 
		{
			dialog.transform.GetChild(2).GetComponent<Button>().onClick.RemoveAllListeners();
			dialog.transform.GetChild(3).GetComponent<Button>().onClick.RemoveAllListeners();
			
			dialog.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(()=>
			{
				OpenNewItemActionDialog(gameItem, itemPosition, dialog);
			}
				);
			
			dialog.transform.GetChild(3).GetComponent<Button>().onClick.AddListener(()=>
			{
				UIManagers.Inventory.OpenItemDropDialog(itemPosition);
				Close(dialog);
			}
				);
			
		}
		else
		{
			// The standard dialog wires only child 2, and here that button drops the item rather
			// than using it.
			dialog.transform.GetChild(2).GetComponent<Button>().onClick.RemoveAllListeners();
			
			dialog.transform.GetChild(2).GetComponent<Button>().onClick.AddListener(()=>
			{
				UIManagers.Inventory.OpenItemDropDialog(itemPosition);
				Close(dialog);
			}
				);
			return;
		}
	}
	
	private void OpenNewItemActionDialog(GameItem gameItem, int itemPosition, GameObject dialog)
	{
		// Only these seven types open an action dialog. A usable item of any other type just
		// closes the options dialog.
		switch (gameItem.ItemType)
		{
		case "MAP_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		case "BLUEPRINT_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		case "CHEST_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		case "PREMIUM_CHEST_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		case "INSECT_BAIT_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		case "FISH_BAIT_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		case "CONVERSION_ITEM":
			UIManagers.Inventory.OpenItemActionDialog(gameItem, itemPosition);
			break;
		}
		
		Close(dialog);
	}
	
	private void SetFurnitureToPlace(GameItem item, GameObject dialog)
	{
		// Placement works only when the state manager reports an interior. Elsewhere the dialog
		// closes and a cannot-use alert is shown.
		if (UIManagers.State.IsInterior())
		{
			if (item.ItemType.Equals("FURNITURE_ITEM"))
			{
				UIManagers.State.PlaceFurniture(item.Id);
				MenuInventoryLayout.SetActive(false);
				MenuContainerLayout.SetActive(false);
				Close(dialog);
			}
			else if (item.ItemType.Equals("WALLPAPER_ITEM"))
			{
				// Wallpaper and carpet are removed from the inventory and applied as a texture at
				// once, while furniture is handed to the state manager to be placed by id.
				Managers.Inventory.DeleteItemById(item.Id);
				Managers.House.ApplyWallTexture(item.Id);
				MenuInventoryLayout.SetActive(false);
				MenuContainerLayout.SetActive(false);
				Close(dialog);
			}
			else if (item.ItemType.Equals("FLOOR_CARPET_ITEM"))
			{
				Managers.Inventory.DeleteItemById(item.Id);
				Managers.House.ApplyFloorTexture(item.Id);
				MenuInventoryLayout.SetActive(false);
				MenuContainerLayout.SetActive(false);
				Close(dialog);
			}
		}
		else
		{
			Close(dialog);
			UIManagers.Inventory.OpenAlertDialog(Managers.Language.Texts[TextKeys.CANT_USE_IT]);
		}
	}
	
	private void Close(GameObject dialog)
	{
		dialog.SetActive(false);
	}

	private GameObject PositionOptionsDialog(GameObject optionsDialog, Vector2 inventorySlotPosition)
	{
		// The dialog goes on the side facing the screen centre, offset by 55% of its width. For
		// example, on a 1080-pixel-wide screen, a slot at x=800 with a 400-wide dialog puts the
		// dialog at x=580.
		if (inventorySlotPosition.x > Screen.width/2f)
		{
			optionsDialog.transform.position = inventorySlotPosition - new Vector2(optionsDialog.GetComponent<RectTransform>().rect.width * 0.55f, 0);
		}
		else
		{
			optionsDialog.transform.position = inventorySlotPosition + new Vector2(optionsDialog.GetComponent<RectTransform>().rect.width * 0.55f, 0);
		}

		return optionsDialog;
	}
}
