/*
 * The UI state for picking furniture. Entering it switches input to SelectFurnitureMode and shows
 * the Back and Camera buttons. It leads back to the interior, where the camera follows the
 * character again, or on to MoveState; the other two transitions only log.
 */
using UnityEngine;

public class SelectState : MonoBehaviour, IUIState
{
    [SerializeField]
    private GameObject BackButton = null;
    [SerializeField]
    private GameObject CameraButton = null;

    private UIStateManager _uIManager;

    /// <summary>
    /// This must run first, because both accepted transitions call back into this manager.
    /// </summary>
    public void Initialize(UIStateManager uIManager)
    {
        this._uIManager = uIManager;
    }

    public void UpdateStatus()
    {
        Managers.Input.UpdateMode(Managers.Input.SelectFurnitureMode);
        this.ActivateUI(true);
    }

    public void ToExteriorState()
    {
        Debug.Log("No puedes ir de select a exterior");
    }

    public void ToInteriorState()
    {
        this.ActivateUI(false);
        this._uIManager.UpdateState(this._uIManager.InteriorState);
        Managers.Camera.FollowCharacterInside(Managers.Character.GetCharacterTransform());
    }

    public void ToSelectState()
    {
        Debug.Log("No puedes ir de select a select");
    }

    public void ToMoveState()
    {
        this.ActivateUI(false);
        this._uIManager.UpdateState(this._uIManager.MoveState);
    }

    private void ActivateUI(bool state)
    {
        this.BackButton.SetActive(state);
        this.CameraButton.SetActive(state);
    }
}
