/*
 * Places one furniture object inside the house footprint. NewFurniture must be called before Move
 * or Rotate, because it caches the object, a rectangle covering the house area and an offset of
 * half the furniture's length and width. Move accepts a grid point only inside that rectangle,
 * places the object at the point plus the offset, and then asks DecorationFeedback whether it can
 * be placed there.
 */
using UnityEngine;


[RequireComponent(typeof(DecorationFeedback))]
// Encapsulates decoration actions for a symmetrical object
public class SymmetricalFurniture : MonoBehaviour, IFurnitureTransform
{
    [SerializeField]
    DecorationFeedback DecorationFeedback;


    private GameObject _furniture;
    Vector3 _offset;
    // zone where is able to place a furniture
    Rect _inputArea;

    public void NewFurniture(GameObject furniture)
    {
        _furniture = furniture;
        // to position the object with respect to wallpoint hall
        SetPlacementMargins();
        _offset = new Vector3(_furniture.GetComponent<Furniture>().Length / 2f, 0, _furniture.GetComponent<Furniture>().Width / 2f);
    }

    public void Move(Vector3 newPosition)
    {
        // Rect.Contains reads only the first two components, so the point's x and z are tested and
        // the 2 is ignored.
        if (_furniture.transform.position != newPosition && _inputArea.Contains(new Vector3(newPosition.x, newPosition.z,2)))
        {
            _furniture.transform.position = newPosition + _offset;
            DecorationFeedback.IsFurniturePlaceable();

        }
    }

    public void Rotate()
    {
        _furniture.transform.Rotate(0f, 90f, 0f);
    }

    private void SetPlacementMargins()
    {
        // The rectangle is centred on (100, 0) in x and z; a 10x8 house gives corner (95, -4),
        // spanning x 95 to 105 and z -4 to 4.
        Vector2 corner = new Vector2(100, 0) - Managers.Player.GetHouseSize() * 0.5f;

        _inputArea = new Rect(corner, Managers.Player.GetHouseSize());
    }
}
