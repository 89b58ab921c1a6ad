/*
 * Shows or hides the quit panel. ExitApplication reports the inventory and four resource balances
 * as a GAME_ENDED analytics event, then quits.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExitDialog : MonoBehaviour
{
    [SerializeField]
    private GameObject panel;

    public void Open()
    {
        panel.SetActive(true);
    }

    public void Close()
    {
        panel.SetActive(false);
    }

    public void ExitApplication()
    {
        // Analytics is sent first because Application.Quit ends the application.
        SendAnalytics();
        Application.Quit();
    }

    void SendAnalytics()
    {
        string name = "GAME_ENDED";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("INVENTORY", Managers.Inventory.GetAllItems());
        parameters.Add("COINS", Managers.Resources.GetResource("COIN_RESOURCE"));
        parameters.Add("WOOD", Managers.Resources.GetResource("WOOD_RESOURCE"));
        parameters.Add("GEMS", Managers.Resources.GetResource("GEM_RESOURCE"));
        parameters.Add("BLUE_COINS", Managers.Resources.GetResource("BLUE_COIN_RESOURCE"));
        AnalyticsHelper.CreateEvent(name, parameters);
    }
}
