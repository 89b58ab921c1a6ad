/*
 * Shows a one-line alert: CreateDialog writes the message into the text field and activates this
 * object, and Close hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlertDialog : MonoBehaviour, IGameDialog
{
    [SerializeField]
    private Text alertText;

    public void CreateDialog(string message)
    {
        alertText.text = message;
        Open();
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
