/*
 * The UI state for walking around inside the house. Entering it hides the decoration grid, puts
 * input into character-movement mode, shows the five HUD buttons and hides the daily chest slider.
 * Leaving for select or move mode shows the grid and hides the HUD before the manager switches,
 * and leaving for outside shows the slider again. The serialized buttons and slider must be
 * assigned in the Inspector, or SetActive throws NullReferenceException.
 */
using UnityEngine;

[RequireComponent(typeof(DecorationGrid))]
public class InteriorState : MonoBehaviour, IUIState
{
    [SerializeField]
    private GameObject DecorationModeButton = null;
    [SerializeField]
    private GameObject InventoryButton = null;
    [SerializeField]
    private GameObject ShopButton = null;
    [SerializeField]
    private GameObject QuestsButton = null;
    [SerializeField]
    private GameObject EnergyButton = null;
    [SerializeField] 
    private GameObject DailyChestSlider = null;

    private DecorationGrid DecorationGrid;
    private UIStateManager _uIStateManager;

    /// <summary>
    /// This must run before any other member, because DecorationGrid is fetched here and every
    /// transition uses it or the manager.
    /// </summary>
    public void Initialize(UIStateManager uIStateManager)
    {
        this.DecorationGrid = GetComponent<DecorationGrid>();
        this._uIStateManager = uIStateManager;
    }

    public void UpdateStatus()
    {
        this.DecorationGrid.Deactivate();
        Managers.Input.UpdateMode(Managers.Input.MoveCharacterMode);
        this.ActivateUI(true);
        this.DailyChestSlider.SetActive(false);
    }

    public void ToExteriorState()
    {
        // Only the decoration button is hidden here; the inventory, shop, quests and energy
        // buttons keep whatever state they last had.
        this.DecorationModeButton.SetActive(false); 
        this.DailyChestSlider.SetActive(true);
        this._uIStateManager.UpdateState(this._uIStateManager.ExteriorState);
    }
    
    public void ToInteriorState()
    {
        Debug.Log("No puedes ir de InHouse a InHouse");
    }

    public void ToSelectState()
    {
        // The grid and buttons change before UpdateState, so the target state's UpdateStatus runs
        // after the interior HUD is already hidden.
        this.DecorationGrid.Activate();
        this.ActivateUI(false);
        this._uIStateManager.UpdateState( this._uIStateManager.SelectState);
    }

    public void ToMoveState()
    {
        this.DecorationGrid.Activate();
        this.ActivateUI(false);
        this._uIStateManager.UpdateState(this._uIStateManager.MoveState);
    }

    private void ActivateUI(bool state)
    {
        this.DecorationModeButton.SetActive(state);
        this.InventoryButton.SetActive(state);
        this.ShopButton.SetActive(state);
        this.QuestsButton.SetActive(state);
        this.EnergyButton.SetActive(state);
    }

}
