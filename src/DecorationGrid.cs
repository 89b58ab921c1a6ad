/*
 * Shows a grid over the house floor while decorating. Each Activate rescales it to the current
 * house size divided by ten on x and z.
 */
using UnityEngine;

public class DecorationGrid : MonoBehaviour {
    [SerializeField]
    private GameObject Grid;

    public void Activate() {
        SetGridSize();
        Grid.SetActive(true);
    }

    public void Deactivate() {
        Grid.SetActive(false);
    }

    private void SetGridSize() {
        var houseSize = Managers.Player.GetHouseSize();
        Grid.transform.localScale = new Vector3(houseSize.x/10, 1, houseSize.y/10);
    }
}
