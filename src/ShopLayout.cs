/*
 * Drives navigation in the shop screen, showing one sub-panel at a time and remembering it in
 * openedPanel. Every open rewires the back button. Coin, wood and blue coin lists go back to the
 * resource menu, and the other panels go back to the main shop panel. Startup subscribes the
 * resource counters to RESOURCES_CHANGED and starts each sub-panel's component. Refresh writes the
 * four resource totals, capped at 99999.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopLayout : MonoBehaviour, IContainerLayout
{
    [SerializeField]
    GameObject ShopPanel;
    
    [SerializeField]
    GameObject DailyOffersPanel;

    [SerializeField]
    GameObject LuckOffersPanel;

    [SerializeField]
    GameObject BoosterOffersPanel;

    [SerializeField]
    GameObject HouseOffersPanel;
    
    [SerializeField]
    GameObject EnergyOffersPanel;

    [SerializeField]
    GameObject ResourceOffersPanel;
    
    [SerializeField]
    GameObject CoinOffersPanel;
    
    [SerializeField]
    GameObject WoodOffersPanel;

    [SerializeField]
    GameObject BlueCoinOffersPanel;
    
    [SerializeField]
    GameObject SellingPanel;
    
    [SerializeField]
    GameObject BackButton;

    [SerializeField]
    Text CoinsQuantity;

    [SerializeField]
    Text GemsQuantity;

    [SerializeField]
    Text WoodQuantity;

    [SerializeField]
    Text BlueCoinsQuantity;

    /// <summary>
    /// Set only by OpenPanel and never cleared here, so it stays null only until the first
    /// sub-panel opens.
    /// </summary>
    GameObject openedPanel;

    /// <summary>
    /// Each referenced panel must carry the named component, or GetComponent returns null and the
    /// Startup call throws.
    /// </summary>
    public void Startup() {
        Messenger.AddListener ("RESOURCES_CHANGED", Refresh);

        DailyOffersPanel.GetComponent<DailyOffers> ().Startup ();
        LuckOffersPanel.GetComponent<LuckOffers> ().Startup ();
        BoosterOffersPanel.GetComponent<BoosterOffers> ().Startup ();
        HouseOffersPanel.GetComponent<HouseOffers> ().Startup ();
        EnergyOffersPanel.GetComponent<EnergyOffers> ().Startup ();
        ResourceOffersPanel.GetComponent<ResourceOffers> ().Startup ();
        SellingPanel.GetComponent<SellPanel> ().Startup ();
    }

    public void OpenLayout()
    {
        // Clears whatever back handler the last sub-panel left behind.
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();

        // Once any sub-panel has been opened, this path runs every time. It hides that panel,
        // shows ShopPanel with the back button hidden, and returns without calling Refresh.
        if (openedPanel != null) {
            CloseCurrentPanel(ShopPanel, false);
            return;
        }
        
        ShopPanel.SetActive(true);
        Managers.Audio.PlaySound("GUI_POP");
        // Refresh Layout
        Refresh();
    }
    
    public void CloseLayout()
    {
        ShopPanel.SetActive(false);
        Managers.Audio.PlaySound("GUI_POP");
    }

    public void OpenDailyOffersPanel()
    {
        OpenPanel(DailyOffersPanel);
        
        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseCurrentPanel(ShopPanel, false));
    }

    public void OpenLuckOffersPanel()
    {
        OpenPanel(LuckOffersPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseCurrentPanel(ShopPanel, false));
    }

    public void OpenBoosterOffersPanel()
    {
        OpenPanel(BoosterOffersPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseCurrentPanel(ShopPanel, false));
    }

    public void OpenHouseOffersPanel()
    {
        OpenPanel (HouseOffersPanel);

        EnableBackButton (true);
        BackButton.GetComponent<Button> ().onClick.RemoveAllListeners ();
        BackButton.GetComponent<Button> ().onClick.AddListener (() => CloseCurrentPanel (ShopPanel, false));
    }
    
    public void OpenEnergyOffersPanel()
    {
        OpenPanel (EnergyOffersPanel);
        
        EnableBackButton (true);
        BackButton.GetComponent<Button> ().onClick.RemoveAllListeners ();
        BackButton.GetComponent<Button> ().onClick.AddListener (() => CloseCurrentPanel (ShopPanel, false));
    }

    public void OpenResourceOffersPanel()
    {
        OpenPanel(ResourceOffersPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseCurrentPanel(ShopPanel, false));
    }

    public void OpenCoinOffersPanel()
    {
        // The resource menu is hidden here because OpenPanel only activates. The back button then
        // leads to CloseResourceOfferPanel rather than to the main shop panel.
        ResourceOffersPanel.SetActive(false);
        OpenPanel(CoinOffersPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseResourceOfferPanel());
    }

    public void OpenWoodOffersPanel()
    {
        ResourceOffersPanel.SetActive(false);
        OpenPanel(WoodOffersPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseResourceOfferPanel());
    }

    public void OpenBlueCoinOffersPanel()
    {
        ResourceOffersPanel.SetActive(false);
        OpenPanel(BlueCoinOffersPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseResourceOfferPanel());
    }

    public void OpenSellingPanel()
    {
        // With a panel already open, this hides it and activates SellingPanel. OpenPanel then
        // records SellingPanel as the open panel and plays the sound again.
        if (openedPanel != null) {
            CloseCurrentPanel(SellingPanel, true);
        }

        OpenPanel(SellingPanel);

        EnableBackButton(true);
        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseCurrentPanel(ShopPanel, false));
    }

    //AUXILIAR METHODS
    private void EnableBackButton(bool enable) {
        BackButton.SetActive (enable);
    }

    /// <summary>
    /// This only records and shows the panel; hiding the previous one is left to callers.
    /// </summary>
    private void OpenPanel(GameObject panelToOpen) {
        Managers.Audio.PlaySound("GUI_POP");

        openedPanel = panelToOpen;
        openedPanel.SetActive (true);
    }

    /// <summary>
    /// Requires a panel to have been opened through OpenPanel first, since openedPanel is
    /// dereferenced directly.
    /// </summary>
    public void CloseCurrentPanel(GameObject panelToOpen, bool showBackButton) {
        Managers.Audio.PlaySound("GUI_POP");

        openedPanel.SetActive (false);
        panelToOpen.SetActive (true);

        EnableBackButton (showBackButton);
    }

    /// <summary>
    /// OpenResourceOffersPanel already binds the back button to the main shop panel; the two lines
    /// after it bind the same target again.
    /// </summary>
    public void CloseResourceOfferPanel() {
        openedPanel.SetActive (false);
        OpenResourceOffersPanel ();

        BackButton.GetComponent<Button>().onClick.RemoveAllListeners();
        BackButton.GetComponent<Button>().onClick.AddListener(() => CloseCurrentPanel(ShopPanel, false));
    }

    public void RefreshHouseOffers() {
        HouseOffersPanel.GetComponent<HouseOffers> ().Refresh ();
    }

    public void RefreshEnergyOffers() {
        EnergyOffersPanel.GetComponent<EnergyOffers> ().Refresh ();
    }

    public void RefreshBoostersOffers() {
        BoosterOffersPanel.GetComponent<BoosterOffers> ().Refresh ();
    }

    /// <summary>
    /// Called from OpenLayout and whenever a RESOURCES_CHANGED message arrives.
    /// </summary>
    private void Refresh() {
        int coinsQuantity = Managers.Resources.GetResource ("COIN_RESOURCE");
        int gemsQuantity = Managers.Resources.GetResource ("GEM_RESOURCE");
        int woodQuantity = Managers.Resources.GetResource ("WOOD_RESOURCE");
        int blueCoinsQuantity = Managers.Resources.GetResource ("BLUE_COIN_RESOURCE");
        
        SetMaxResources(coinsQuantity, CoinsQuantity);
        SetMaxResources(gemsQuantity, GemsQuantity);
        SetMaxResources(woodQuantity, WoodQuantity);
        SetMaxResources(blueCoinsQuantity, BlueCoinsQuantity);
    }

    /// <summary>
    /// Example: 500 shows "500", while 99999 and 123456 both show "99999". Negative values pass
    /// through unchanged.
    /// </summary>
    private void SetMaxResources(int resource, Text resourceText) {
        if (resource < 99999) {
            resourceText.text = resource.ToString();
        } else {
            resourceText.text = "99999";
        }
    }

    void OnDestroy () {
        Messenger.RemoveListener("RESOURCES_CHANGED", Refresh);
    }
}
