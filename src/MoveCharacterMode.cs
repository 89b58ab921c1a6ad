/*
 * Turns the first touch into character movement or tree taps while the character is not busy. When
 * a touch begins, the UI is checked first and then the scene is raycast. A hit on a
 * ProximityTouchCollider taps its parent when that parent is a tree and marks the touch as not for
 * movement. Any other hit marks it for movement, while a UI hit or no hit marks it as not for
 * movement. Later frames of a movement touch steer toward the finger, or toward the midpoint of
 * two fingers, and releasing the only finger stops the character.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(MovementController))]
// Executes Move Character controls of device
public class MoveCharacterMode : MonoBehaviour, IInputMode
{
    /// <summary>
    /// A single static buffer shared by every UI check, cleared before each raycast so results from
    /// an earlier touch never remain.
    /// </summary>
    static List<RaycastResult> _tempRaycastResults = new List<RaycastResult>();

    MovementController _movementController;
    /// <summary>
    /// Decided once when a touch begins and kept for every later frame of that touch.
    /// </summary>
    private bool _isMovementTouch;

    public void Initialize(InputManager inputController)
    {
        _movementController = GetComponent<MovementController>();
    }

    public void UpdateMode()
    {
        // While the character is doing an action, all touches are ignored, including the release
        // that would stop movement.
        if (!Managers.Character.IsDoingAction())
        {

            AnalyzeInputForAndroid();
        }
    }

    private void AnalyzeInputForAndroid()
    {
        if (Input.touchCount > 0)
        {
            Vector2 touchPosition = Vector2.zero;

            // Touch tap
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began)
            {
                if (!IsTouchOverUI(touch.position))
                {
                    // Detect if touched a tree with colliders
                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.transform.gameObject.CompareTag("ProximityTouchCollider"))
                        {
                            // Interact with game object
                            if (hit.transform.parent.CompareTag("Tree"))
                                hit.transform.parent.GetComponent<TreeScript>().Tap();
                            // Weird behaviour, don't interpret as position for movement
                            _isMovementTouch = false;
                        }
                        else
                            // Interpretable for movement
                            _isMovementTouch = true;
                    }
                    else
                        // Nothing under the finger to move towards
                        _isMovementTouch = false;
                }
                else
                    // Weird behaviour, don't interpret as position for movement
                    _isMovementTouch = false;
            }
            // Touch hold
            else if (_isMovementTouch)
            {
                // With two fingers down the target is their midpoint; fingers at (100, 200) and
                // (300, 400) steer toward (200, 300).
                if (Input.touchCount > 1)
                    touchPosition = (Input.touches[0].position + Input.touches[1].position) * 0.5f;
                else
                    touchPosition = touch.position;

                _movementController.MoveCharacter(touchPosition);
            }
            // Touch end
            if (Input.touches[0].phase == TouchPhase.Ended && Input.touchCount < 2)
                StopCharacter();
        }
    }

    public void StopCharacter()
    {
        _movementController.StopMoving();
    }

    private bool IsTouchOverUI(Vector2 touchPosition)
    {
        PointerEventData pointer = new PointerEventData(EventSystem.current);
        pointer.position = touchPosition;
        _tempRaycastResults.Clear();
        EventSystem.current.RaycastAll(pointer, _tempRaycastResults);

        // The touch counts as over UI when the EventSystem raycast hits at least one element at
        // that screen point.
        return _tempRaycastResults.Count > 0;
    }
}
