/*
 * Picks furniture with a fresh tap. If the first touch begins off the UI and an unbounded scene
 * raycast hits an object tagged Furniture, the UI state selects that object and the input manager
 * switches to the move-furniture mode. Taps anywhere else leave this mode active.
 */
using UnityEngine;
using UnityEngine.EventSystems;

// Executes Select Furniture controls of device
public class SelectFurnitureMode : MonoBehaviour, IInputMode {

    InputManager _inputController;
    Touch _touch;

    public void Initialize(InputManager inputController)
    {
        _inputController = inputController;
    }

    public void UpdateMode()
    {
        AnalyzeInputForAndroid();
    }

    private void AnalyzeInputForAndroid()
    {
        
        if (Input.touchCount > 0)
        {
            _touch = Input.touches[0];
            // Only the Began phase counts, so a held or sliding finger never selects.
            if (_touch.phase == TouchPhase.Began && !EventSystem.current.IsPointerOverGameObject(_touch.fingerId))
            {
                Ray ray = Camera.main.ScreenPointToRay(_touch.position);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                {
                    if (hit.collider.gameObject.CompareTag("Furniture"))
                    {
                        UIManagers.State.SelectFurniture(hit.collider.gameObject);
                        _inputController.UpdateMode(_inputController.MoveFurnitureMode);
                    }
                }
            }
        }
    }
}
