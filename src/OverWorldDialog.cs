using UnityEngine;
using UnityEngine.UI;

public class OverWorldDialog : MonoBehaviour
{
    [SerializeField]
    private Text _dialogText;

    [SerializeField]
    private Canvas UICanvas;

    [SerializeField]
    private GameObject WorldDialogBackground;

    public void CreateDialog(string message)
    {
        _dialogText.text = message;
        Open();
    }

    /// <summary>
    /// Hides the whole menu canvas while the world dialog shows. Close turns it back on.
    /// </summary>
    public void Open()
    {
        UICanvas.enabled = false;    
        //Esto para agregar no moleste con el menu en el momento, podra ponerse solo en ciertos contextos o poner el dialog en la misma canva del menu
        WorldDialogBackground.SetActive(true);
    }

    public void Close()
    {
        WorldDialogBackground.SetActive(false);
        UICanvas.enabled = true;
    }
}
