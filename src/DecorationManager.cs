/*
 * Runs one furniture edit at a time. Place spawns a new piece from the inventory and Select picks
 * a placed one; both set _furniture and WasOpenedFromInventory, which stay in use until Confirm,
 * Cancel or Store ends the edit. SetupDecorationHandler picks the symmetric or asymmetric mover
 * from the piece's flag, attaches the placement shadow and switches input to furniture-moving
 * mode, after which Move and Rotate go straight to that mover. A piece being edited is held two
 * units up. Confirm lowers it only when the shadow reports a free spot.
 */
using UnityEngine;

[RequireComponent(typeof(TransformData))]
[RequireComponent(typeof(DecorationFeedback))]
[RequireComponent(typeof(FurnitureFactory))]
[RequireComponent(typeof(SymmetricalFurniture))]
[RequireComponent(typeof(AsymmetricalFurniture))]
public class DecorationManager : MonoBehaviour, IDecorationHandler, IGameManager {
    public ManagerStatus status { get; private set; }

    private IDecorationFeedback DecorationFeedback;
    private TransformData TransformData;
    private IFurnitureFactory FurnitureFactory;
    private IFurnitureTransform SymmetricalFurnitureTransform;
    private IFurnitureTransform AsymmetricalFurnitureTransform;
    /// <summary>
    /// Null until the first Place or Select, so Move and Rotate need one of those first.
    /// </summary>
    private IFurnitureTransform _currentFurnitureTransform;

    private GameObject _furniture;

    /// <summary>
    /// True for a piece made by Place, false for one picked by Select. It decides which saves and
    /// which UI state each ending uses.
    /// </summary>
    bool WasOpenedFromInventory;

    public void Startup() {
        status = ManagerStatus.Initializing;
        DecorationFeedback = GetComponent<IDecorationFeedback>();
        TransformData = GetComponent<TransformData>();
        FurnitureFactory = GetComponent<IFurnitureFactory>();
        SymmetricalFurnitureTransform = GetComponent<SymmetricalFurniture>();
        AsymmetricalFurnitureTransform = GetComponent<AsymmetricalFurniture>();
        status = ManagerStatus.Started;
    }

    public void PostStartup() {
        status = ManagerStatus.Ready;
    }

    public void Place(int furnitureId) {
        _furniture = FurnitureFactory.SpawnFurniture(furnitureId);
        SetupDecorationHandler(true);
    }

    public void Select(GameObject furniture) {
        _furniture = furniture;
        // Saved before the lift, so Cancel can put the piece back exactly where it stood.
        TransformData.SaveTransformState(_furniture);
        // Lifting by 2 matches the height at which FurnitureFactory spawns new pieces.
        _furniture.transform.position += Vector3.up * 2;
        SetupDecorationHandler(false);
    }

    public void Move(Vector3 newPosition) {
        _currentFurnitureTransform.Move(newPosition);
    }

    public void Rotate() {
        _currentFurnitureTransform.Rotate();
    }

    public void Store() {
        if (!Managers.Inventory.IsFull()) {
            // A new piece never left the inventory, so only a placed one is added back.
            if (!WasOpenedFromInventory) {
                Managers.Inventory.AddItem(_furniture.GetComponent<Furniture>().FurnitureId);
            }
            // A new piece has no saved Id, so here it matches no entry and the file is only
            // rewritten.
            Managers.House.RemoveFurniture(_furniture);
            DecorationFeedback.DetachShadow();
            Destroy(_furniture);
            UIManagers.State.ToSelect();
        } else {
            UIManagers.Dialog.ShowMessage("You don't have enough space");
        }
    }

    public void Confirm() {
        if (DecorationFeedback.IsFurniturePlaceable()) {
            DecorationFeedback.DetachShadow();
            // Takes back the 2 units added at spawn or select, so the saved position is on the
            // floor.
            _furniture.transform.position -= Vector3.up * 2;
            if (WasOpenedFromInventory) {
                // Only a new piece leaves the inventory. AddFurniture then saves it, and
                // FurnitureData gives it its Id at that point.
                Managers.Inventory.DeleteItemById(_furniture.GetComponent<Furniture>().FurnitureId);
                Managers.House.AddFurniture(_furniture);
                UIManagers.State.ToInterior();
            } else {
                Managers.House.UpdateFurniture(_furniture);
                UIManagers.State.ToSelect();
            }
        }
    }

    public void Cancel() {
        DecorationFeedback.DetachShadow();
        if (WasOpenedFromInventory) {
            // A new piece was never saved or taken from the inventory, so destroying it is enough.
            Destroy(_furniture);
            UIManagers.State.ToInterior();
        } else {
            // Puts back the state recorded by SaveTransformState in Select, which undoes the lift,
            // moves and turns.
            TransformData.SetTransformState(_furniture);
            UIManagers.State.ToSelect();
        }
    }

    private void SetNewFurnitureTransform() {
        if (_furniture.GetComponent<Furniture>().IsSymmetrical) {
            _currentFurnitureTransform = SymmetricalFurnitureTransform;
        } else {
            _currentFurnitureTransform = AsymmetricalFurnitureTransform;
        }
        _currentFurnitureTransform.NewFurniture(_furniture);
    }

    private void SetupDecorationHandler(bool wasOpenedFromInventory) {
        // For an asymmetric piece, NewFurniture snaps it to the grid, so the mover is set before
        // AttachShadow and the shadow starts at the final spot.
        SetNewFurnitureTransform();
        WasOpenedFromInventory = wasOpenedFromInventory;
        DecorationFeedback.AttachShadow(_furniture);
        Managers.Input.UpdateMode(Managers.Input.MoveFurnitureMode);
    }
}
