/*
 * Shows the player's coin, gem, wood and blue coin totals. All four are reread from the resource
 * manager on Startup and on every RESOURCES_CHANGED message until the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuMain : MonoBehaviour, IContentLayout {

	[SerializeField]
	Button EmptyHandedButton;
	
	[SerializeField]
	Button AxeButton;
	
	[SerializeField]
	Button FishingRodButton;
	
	[SerializeField]
	Button InsectNetButton;
	
	[SerializeField]
	Button ShovelButton;

	[SerializeField]
	Text CoinNumber;
	
	[SerializeField]
	Text GemNumber;
	
	[SerializeField]
	Text WoodNumber;

	[SerializeField]
	Text BlueCoinNumber;

	#region IContentLayout implementation
	
	public void Startup (){
		Refresh();
		Messenger.AddListener("RESOURCES_CHANGED", Refresh);
	}

	public void Refresh()
	{
		// The "00" format pads to at least two digits: 5 shows as "05", and 123 stays "123".
		CoinNumber.text = Managers.Resources.GetResource("COIN_RESOURCE").ToString("00");
		GemNumber.text = Managers.Resources.GetResource("GEM_RESOURCE").ToString("00");
		WoodNumber.text = Managers.Resources.GetResource("WOOD_RESOURCE").ToString("00");
		BlueCoinNumber.text = Managers.Resources.GetResource("BLUE_COIN_RESOURCE").ToString("00");
	}
	
	#endregion

	void OnDestroy()
	{
		// Unsubscribing stops the messenger from calling Refresh on text fields of a destroyed
		// object.
		Messenger.RemoveListener("RESOURCES_CHANGED", Refresh);
	}

}
