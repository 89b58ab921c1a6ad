/*
 * Holds one active input mode and forwards each physics tick to it. The three modes are required
 * sibling components; Startup fetches them, gives each a reference back to this manager, and
 * selects the character mode first. Modes switch by calling UpdateMode, and Escape opens the exit
 * dialog on any tick regardless of mode.
 */
using UnityEngine;


[RequireComponent(typeof(MoveCharacterMode))]
[RequireComponent(typeof(SelectFurnitureMode))]
[RequireComponent(typeof(MoveFurnitureMode))]
// Responsible of updates Input modes and delegate input analisis.
public class InputManager : MonoBehaviour, IGameManager {

    public ManagerStatus status { get; private set; }
    public MoveCharacterMode MoveCharacterMode;
    public SelectFurnitureMode SelectFurnitureMode;
    public MoveFurnitureMode MoveFurnitureMode;


    private IInputMode _currentStatus;


    public void Startup()
    {
        status = ManagerStatus.Initializing;

        MoveCharacterMode = GetComponent<MoveCharacterMode>();
        SelectFurnitureMode = GetComponent<SelectFurnitureMode>();
        MoveFurnitureMode = GetComponent<MoveFurnitureMode>();

        MoveCharacterMode.Initialize(this);
        SelectFurnitureMode.Initialize(this);
        MoveFurnitureMode.Initialize(this);

        UpdateMode(MoveCharacterMode);

        status = ManagerStatus.Started;
    }

    public void PostStartup()
    {
        status = ManagerStatus.Ready;
    }

    public void UpdateMode(IInputMode mode)
    {
        _currentStatus = mode;
    }

    private void FixedUpdate()
    {
        // Relies on Startup having chosen a mode; until then _currentStatus is null.
        _currentStatus.UpdateMode();

        if (Input.GetKeyDown(KeyCode.Escape))
            UIManagers.Dialog.OpenExitDialog();
    }
}
