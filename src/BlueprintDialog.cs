/*
 * Shows a blueprint's name, image and wood cost in a dialog and, on confirmation, trades the
 * blueprint and its wood cost for a crafted item. CreateDialog fills the fields, wires the confirm
 * button to UseBlueprint and opens the dialog; both branches of UseBlueprint end in Close, which
 * clears the button's listeners.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlueprintDialog : MonoBehaviour, IGameDialog
{
	[SerializeField]
	private Text ItemName;
	[SerializeField]
	private Image ItemImage;
	[SerializeField]
	private Text ItemWoodCost;
	[SerializeField]
	private Button confirmationButton;

	public void CreateDialog(BlueprintItem blueprintItem, Sprite itemImage, int itemPosition)
	{
		ItemName.text = blueprintItem.Name;
		ItemImage.sprite = itemImage;
		ItemWoodCost.text = blueprintItem.WoodCost.ToString ();

		SetListener (blueprintItem.Id,itemPosition);

		Open ();
	}

	private void SetListener(int blueprintID, int itemPosition)
	{
		// The lambda captures both ids, so the click acts on the item shown when the dialog was
		// created.
		confirmationButton.onClick.AddListener (() => UseBlueprint (blueprintID,itemPosition));
	}

	private void UseBlueprint(int blueprintID, int itemPosition)
	{
		// Do we have enought wood for doing this?
		BlueprintItem item = Managers.Inventory.GetItem (itemPosition) as BlueprintItem;

		// Wood is checked before anything is removed, so a short balance leaves the inventory
		// untouched.
		if(Managers.Resources.GetResource("WOOD_RESOURCE") >= item.WoodCost)
		{
			
			// Delete Blueprint
			Managers.Inventory.DeleteItem(itemPosition);
			// Create Crafted item
			Managers.Inventory.AddItem (blueprintID-1000);

			// Remove woodcost
			Managers.Resources.RemoveResources ("WOOD_RESOURCE", item.WoodCost);
			Managers.Audio.PlaySound ("REWARD_SOUND");
			Close ();

			// Not enought wood, error 
		} else {
			Close ();
			UIManagers.Inventory.OpenWoodAlertDialog (Managers.Language.Texts [TextKeys.NO_WOOD_RESOURCE]);
			Managers.Audio.PlaySound ("ERROR_SOUND");
		}
	}

	public void Open()
	{
		gameObject.SetActive (true);
	}

	public void Close()
	{
		confirmationButton.onClick.RemoveAllListeners ();
		gameObject.SetActive (false);
	}

}
