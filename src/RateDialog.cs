/*
 * Shows a rating prompt on the third launch only, counted in the Connections player pref, which
 * reads 0 when unset. Launches raise it from 0 to 1 to 2; at 2 it becomes 3 and the dialog opens,
 * and from 3 on nothing changes. OpenRatePage opens the store page.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateDialog : MonoBehaviour, IGameDialog
{
    [SerializeField]
    GameObject rateDialog;

    private void Start()
    {
        int numOfConnections = PlayerPrefs.GetInt("Connections");

        if (numOfConnections == 2) //queremos que solo salga la 3a vez que se enciende el juego
        {
            //Show dialog
            numOfConnections++;
            PlayerPrefs.SetInt("Connections", numOfConnections);
            Open();
        }
        else if (numOfConnections < 2)
        {
            numOfConnections++;
            PlayerPrefs.SetInt("Connections", numOfConnections);
        }
    }
    public void Open()
    {
        rateDialog.SetActive(true);
    }

    public void Close()
    {
        rateDialog.SetActive(false);
    }

    public void OpenRatePage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalvano.castawayhome");
    }
}
