/*
 * Fills the first booster offer panel from the shop's first offer, showing its name, sprite and
 * price and wiring its buy button to a purchase confirmation. When the player's inventory slot
 * count is 21 or more, the panel is dimmed to half opacity and the same button is rewired to show
 * a capacity alert instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BoosterOffers : MonoBehaviour
{
	[SerializeField]
	private GameObject FirstBoosterOfferPanel;
	
	[SerializeField]
	private GameObject SecondBoosterOfferPanel;
	
	public void Startup()
	{
		FillDailyOfferInfo(FirstBoosterOfferPanel.transform, Managers.Shop.BoosterOffers[0]);

		// This check runs after FillDailyOfferInfo, so the alert listener replaces the
		// confirmation listener that was just added.
		if (Managers.Player.GetInventorySlots() >= 21)
		{
			FirstBoosterOfferPanel.GetComponent<CanvasGroup> ().alpha = 0.5f;

			Button button = FirstBoosterOfferPanel.transform.GetChild (2).GetComponent<Button> ();
			button.onClick.RemoveAllListeners ();
			button.onClick.AddListener(()=>{UIManagers.Shop.OpenAlertDialog(Managers.Language.Texts[TextKeys.MAX_INVENTORY_CAPACITY]);} );
		}
	}
	
	public void Refresh()
	{	
		Startup();
	}
	
	private void FillDailyOfferInfo(Transform offerPanel, Offer offer)
	{
		offerPanel.GetChild(0).GetComponent<Text>().text = offer.Name;
		offerPanel.GetChild(1).GetChild(0).GetComponent<Image>().sprite = UIManagers.Sprites.GetShopSprite(offer.Id);
		
		Transform buyButton = offerPanel.GetChild(2);
		// Listeners are cleared first so that repeated Refresh calls don't stack purchase
		// confirmations on the button.
		buyButton.GetComponent<Button>().onClick.RemoveAllListeners();
		buyButton.GetComponent<Button>().onClick.AddListener(()=>{UIManagers.Shop.OpenBuyConfirmationDialog(offer);});
		
		buyButton.GetChild(0).GetComponent<Text>().text = offer.BuyingPrice.ToString();
	}
	
}
