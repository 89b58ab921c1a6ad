/*
 * Gives other code one entry point for the over-world message dialog and the exit dialog. Both are
 * looked up on this object during Startup, which must run before ShowMessage or OpenExitDialog.
 */
using UnityEngine;

[RequireComponent(typeof( OverWorldDialog))]
public class DialogManager : MonoBehaviour, IGameManager
{
    public ManagerStatus status { get; private set; }

    private OverWorldDialog _overWorldDialog;

    private ExitDialog _exitDialog;

    public void Startup()
    {
        status = ManagerStatus.Initializing;

        _overWorldDialog = GetComponent<OverWorldDialog>();

        _exitDialog = GetComponent<ExitDialog>();

        status = ManagerStatus.Started;
    }

    public void PostStartup()
    {
        status = ManagerStatus.Ready;
    }

    public void ShowMessage(string message)
    {
        _overWorldDialog.CreateDialog(message);
    }

    public void OpenExitDialog()
    {
        _exitDialog.Open();
    }
}
