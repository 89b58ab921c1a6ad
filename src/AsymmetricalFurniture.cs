/*
 * Moves and turns a piece of furniture with a non-square footprint while decorating. NewFurniture
 * stores the piece and builds the input rectangle from the house size, so it must run before Move
 * or Rotate. GetOffset works out the half-footprint offset for the current yaw and snaps the piece
 * so one corner sits on whole grid units. Move then puts the piece at the input point plus that
 * offset, and asks DecorationFeedback to recolour the shadow.
 */
using UnityEngine;

[RequireComponent(typeof(DecorationFeedback))]
public class AsymmetricalFurniture : MonoBehaviour, IFurnitureTransform {
    [SerializeField]
    private DecorationFeedback DecorationFeedback;
    private Vector3 _offset;
    private GameObject _furniture;
    private Furniture _furnitureScript;
    private Rect _inputArea;


    public void NewFurniture(GameObject furniture) {
        _furniture = furniture;
        _furnitureScript = _furniture.GetComponent<Furniture>();
        // The input rectangle is the house size centred on x = 100, z = 0. For a house of 10 by 8,
        // the corner is (100, 0) - (5, 4) = (95, -4), so it covers x 95 to 105 and z -4 to 4.
        var centerOffset = new Vector2(100, 0) - Managers.Player.GetHouseSize() * .5f;
        _inputArea = new Rect(centerOffset, Managers.Player.GetHouseSize());
        GetOffset();
    }

    public void Move(Vector3 newPosition) {
        // Rect.Contains reads only the first two components, so world z is tested as the
        // rectangle's y and the 2.0 plays no part.
        if (_furniture.transform.position != newPosition && _inputArea.Contains(new Vector3(newPosition.x, newPosition.z, 2.0f))) {
            // The piece's pivot lands half a footprint away from the input point, which keeps the
            // input on the piece's edge rather than its centre.
            _furniture.transform.position = newPosition + _offset;
            DecorationFeedback.IsFurniturePlaceable();
        }
    }

    public void Rotate() {
        _furniture.transform.Rotate(0, 90, 0);
        GetOffset();
    }

    private void GetOffset() {
        // Only whole right angles match a case; the yaw is rounded so one read back just under a
        // right angle (89.99) still matches.
        var rotation = Mathf.RoundToInt(_furniture.transform.rotation.eulerAngles.y) % 360;
        // At 0 and 180 the length runs along x, and at 90 and 270 it runs along z. Any other yaw
        // keeps the previous offset. For example, Length 3 and Width 1 at 0 give an offset of
        // (1.5, 0, 0.5).
        switch (rotation) {
            case 0:
                _offset.Set(_furnitureScript.Length / 2f, 0, _furnitureScript.Width / 2f);
                CorrectPosition(new Vector3(_furnitureScript.Length / 2f, 0, -_furnitureScript.Width / 2f));
                break;
            case 90:
                _offset.Set(_furnitureScript.Width / 2f, 0, _furnitureScript.Length / 2f);
                CorrectPosition(new Vector3(-_furnitureScript.Width / 2f, 0, _furnitureScript.Length / 2f));
                break;
            case 180:
                _offset.Set(_furnitureScript.Length / 2f, 0, _furnitureScript.Width / 2f);
                CorrectPosition(new Vector3(_furnitureScript.Length / 2f, 0, -_furnitureScript.Width / 2f));
                break;
            case 270:
                _offset.Set(_furnitureScript.Width / 2f, 0, _furnitureScript.Length / 2f);
                CorrectPosition(new Vector3(-_furnitureScript.Width / 2f, 0, _furnitureScript.Length / 2f));
                break;
        }
    }

    private void CorrectPosition(Vector3 offset) {
        // A piece whose corner already stands on a grid point, as a placed one does, stays put.
        var corner = _furniture.transform.position - offset;
        if (corner.x % 1 == 0 && corner.z % 1 == 0) {
            return;
        }
        // The pivot is floored, put at height 2 (the height pieces are spawned and lifted to), and
        // then shifted by the offset. For example, pivot (100.3, 2, 0.7) with offset (1.5, 0,
        // -0.5) becomes (101.5, 2, -0.5), whose corner is (100, 0).
        var x = Mathf.FloorToInt(_furniture.transform.position.x);
        var z = Mathf.FloorToInt(_furniture.transform.position.z);

        _furniture.transform.position = new Vector3(x, 2, z) + offset;
    }
}
