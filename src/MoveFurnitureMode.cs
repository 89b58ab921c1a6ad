/*
 * Drags the selected furniture along the ground. While the first touch begins or moves off the UI,
 * its camera ray is intersected with the y = 0 plane. The resulting point is snapped down to whole
 * units on X and Z and handed to the decoration manager at height 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

// Executes Move Furniture controls of device
public class MoveFurnitureMode : MonoBehaviour, IInputMode {

    static List<RaycastResult> _tempRaycastResults = new List<RaycastResult>();

    Touch _touch;


    public void Initialize(InputManager inputController)
    {
    }

    public void UpdateMode()
    {
        AnalyzeInputForAndroid();
    }

    private void AnalyzeInputForAndroid()
    {
        // With no fingers down, _touch keeps the previous touch, so its last phase still decides
        // the check below.
        if (Input.touchCount > 0)
            _touch = Input.touches[0];

        if (_touch.phase == TouchPhase.Moved || _touch.phase == TouchPhase.Began)
            if (!IsTouchOverUI(_touch.position))
            {
                Ray ray = Camera.main.ScreenPointToRay(_touch.position);

                float relativeYTouchPosition = ray.origin.y;
                // Dividing the ray direction by its y and stepping back origin.y of those steps
                // lands on y = 0; origin (0, 10, 0) with direction (0, -0.5, 0.5) gives step (0,
                // 1, -1) and the point (0, 0, 10).
                Vector3 direction = ray.direction / ray.direction.y;
                Vector3 touchPosition = ray.origin - (direction * relativeYTouchPosition);

                // FloorToInt snaps to the grid cell below, so 3.7 becomes 3 and -0.2 becomes -1.
                touchPosition.x = Mathf.FloorToInt(touchPosition.x);
                touchPosition.y = 2; 
                touchPosition.z = Mathf.FloorToInt(touchPosition.z);


                Managers.Decoration.Move(touchPosition);
            }
    }

    private bool IsTouchOverUI(Vector2 touchPosition)
    {
        PointerEventData pointer = new PointerEventData(EventSystem.current);
        pointer.position = touchPosition;
        _tempRaycastResults.Clear();
        EventSystem.current.RaycastAll(pointer, _tempRaycastResults);

        return _tempRaycastResults.Count > 0;
    }
}
