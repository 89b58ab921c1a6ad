/*
 * Acts as the shop's manager in two phases. Startup caches the ShopLayout, which RequireComponent
 * guarantees is present, and marks the status Started. PostStartup starts the layout and marks it
 * Ready. The other methods forward to the confirmation and alert dialogs or refresh the energy,
 * house and booster offers.
 */
using UnityEngine;

[RequireComponent (typeof(ShopLayout))]
public class ShopUIManager : MonoBehaviour, IGameManager
{
    [SerializeField]
    GameObject AlertDialogContainer;

    [SerializeField]
    GameObject GemsAlertDialogContainer;

    [SerializeField]
    BuyConfirmationDialog BuyConfirmationDialog;

    [SerializeField]
    SellConfirmationDialog SellConfirmationDialog;

    ShopLayout ShopLayout;
    
    public ManagerStatus status { get; private set; }
    
    public void Startup()
    {
        status = ManagerStatus.Initializing;

        ShopLayout = GetComponent<ShopLayout> ();

        status = ManagerStatus.Started;
    }
    /// <summary>
    /// Must run after Startup, because ShopLayout is null until Startup assigns it.
    /// </summary>
    public void PostStartup() {
        ShopLayout.Startup ();

        status = ManagerStatus.Ready;
    }

    /// <summary>
    /// This rebuilds only the energy, house and booster offers, the panels whose availability
    /// depends on player state.
    /// </summary>
    public void Refresh() {
        ShopLayout.RefreshEnergyOffers ();
        ShopLayout.RefreshHouseOffers ();
        ShopLayout.RefreshBoostersOffers ();
    }

    public void OpenBuyConfirmationDialog (Offer offer)
    {
        BuyConfirmationDialog.CreateDialog (offer);
    }

    public void OpenSellConfirmationDialog(GameItemOffer gameItemOffer)
    {
        SellConfirmationDialog.CreateDialog (gameItemOffer);
    }

    public void OpenAlertDialog(string message)
    {
        AlertDialogContainer.GetComponent<AlertDialog> ().CreateDialog(message);
    }

    public void OpenPremiumAlertDialog(string message)
    {
        GemsAlertDialogContainer.GetComponent<GemsAlertDialog> ().CreateDialog (message);
    }
}
