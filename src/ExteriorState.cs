/*
 * The UI state used outside the house. Entering it changes nothing, and ToInteriorState is its
 * only transition that switches state; the other three only log a Spanish refusal.
 */
using UnityEngine;

public class ExteriorState : MonoBehaviour, IUIState
{
    private UIStateManager _uIManager;

    /// <summary>
    /// This must run before ToInteriorState, which calls back into the stored manager.
    /// </summary>
    public void Initialize(UIStateManager uIManager)
    {
        this._uIManager = uIManager;
    }

    public void UpdateStatus() { }

    public void ToExteriorState()
    {
        Debug.Log("No puedes ir de Exterior a exterior");
    }

    public void ToInteriorState()
    {
        this._uIManager.UpdateState(this._uIManager.InteriorState);
    }

    public void ToSelectState()
    {
        Debug.Log("No puedes ir de Exterior a Select");
    }

    public void ToMoveState()
    {
        Debug.Log("No puedes ir de Exterior a move");
    }
}
