/*
 * Holds the furniture-placement UI state and the manager that drives all four UI states. MoveState
 * shows five buttons when entered and forwards Rotate, Store, Confirm and Cancel to
 * Managers.Decoration. UIStateManager fetches the four state components, passes itself to each in
 * Startup, and enters ExteriorState in PostStartup. It forwards every To call to the current
 * state, which alone decides whether to switch by calling UpdateState back or to just log a
 * refusal.
 */
using UnityEngine;

public class MoveState : MonoBehaviour, IUIState
{
    [SerializeField]
    private GameObject RotateButton = null;
    [SerializeField]
    private GameObject CameraButton = null;
    [SerializeField]
    private GameObject ConfirmButton = null;
    [SerializeField]
    private GameObject StoreButton = null;
    [SerializeField]
    private GameObject CancelButton = null;

    private UIStateManager _uIManager;

    public void Initialize(UIStateManager uIManager)
    {
        this._uIManager = uIManager;
    }

    public void UpdateStatus()
    {
        this.ActivateUI(true);
    }

    public void ToExteriorState()
    {
        Debug.Log("No puedes ir de move a exterior");
    }

    /// <summary>
    /// The buttons are hidden first. The switch then lets InteriorState.UpdateStatus put input back
    /// into character movement, and last the camera is pointed at the character.
    /// </summary>
    public void ToInteriorState()
    {
        this.ActivateUI(false);
        this._uIManager.UpdateState(this._uIManager.InteriorState);
        Managers.Camera.FollowCharacterInside(Managers.Character.GetCharacterTransform());
    }

    public void ToSelectState()
    {
        this.ActivateUI(false);
        this._uIManager.UpdateState(this._uIManager.SelectState);
    }

    public void ToMoveState()
    {
        Debug.Log("No puedes ir de move a move");
    }

    public void Rotate()
    {
        Managers.Decoration.Rotate();
    }

    public void Store()
    {
        Managers.Decoration.Store();
    }

    public void Confirm()
    {
        Managers.Decoration.Confirm();
    }

    public void Cancel()
    {
        Managers.Decoration.Cancel();
    }

    private void ActivateUI(bool state)
    {
        this.RotateButton.SetActive(state);
        this.CameraButton.SetActive(state);
        this.ConfirmButton.SetActive(state);
        this.StoreButton.SetActive(state);
        this.CancelButton.SetActive(state);
    }
}

[RequireComponent(typeof(MoveState))]
[RequireComponent(typeof(SelectState))]
[RequireComponent(typeof(InteriorState))]
[RequireComponent(typeof(ExteriorState))]
public class UIStateManager : MonoBehaviour, IGameManager
{
    public IUIState ExteriorState;
    public IUIState InteriorState;
    public IUIState SelectState;
    public IUIState MoveState;

    /// <summary>
    /// This is null until PostStartup, so any To call or furniture call made earlier throws
    /// NullReferenceException.
    /// </summary>
    private IUIState _currentState;
    
    
    public void Startup()
    {
        status = ManagerStatus.Initializing;
        this.ExteriorState = GetComponent<ExteriorState>();
        this.InteriorState = GetComponent<InteriorState>();
        this.SelectState = GetComponent<SelectState>();
        this.MoveState = GetComponent<MoveState>();

        this.ExteriorState.Initialize(this);
        this.InteriorState.Initialize(this);
        this.SelectState.Initialize(this);
        this.MoveState.Initialize(this);
        
        // Startup only reaches Started; Ready is set by PostStartup once the boot coroutine has
        // seen Started.
        status = ManagerStatus.Started;
    }

    public void PostStartup()
    {
        UpdateState(ExteriorState);
        status = ManagerStatus.Ready;
    }

    public void UpdateState(IUIState newState)
    {
        // The current state is set before UpdateStatus, so IsInterior and any To call made during
        // entry already see the new state.
        this._currentState = newState;
        newState.UpdateStatus();
    }

    public void PlaceFurniture(int furnitureId)
    {
        // Place runs whatever the current state does. From Interior or Select the UI switches to
        // MoveState; from Exterior or Move the switch is only logged as refused.
        ToMove();
        Managers.Decoration.Place(furnitureId);
    }

    public void SelectFurniture(GameObject furniture)
    {
        ToMove();
        Managers.Decoration.Select(furniture);
    }

    public void ToExterior()
    {
        this._currentState.ToExteriorState();
    }
    
    public void ToInterior()
    {
        this._currentState.ToInteriorState();
    }

    public void ToSelect()
    {
        this._currentState.ToSelectState();
    }

    public ManagerStatus status { get; private set; }

    public bool IsInterior()
    {
        // This is a reference comparison with the stored InteriorState component.
        return _currentState == InteriorState;
    }
    
    private void ToMove()
    {
        this._currentState.ToMoveState();
    }
}
