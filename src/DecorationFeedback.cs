using UnityEngine;

public class DecorationFeedback : MonoBehaviour, IDecorationFeedback {
    [SerializeField] private GameObject FeedbackShadow;
    /// <summary>
    /// Every layer except 14, so the house floor never blocks placing.
    /// </summary>
    private int _houseFloorLayerMask = ~(1 << 14);

    public void AttachShadow(GameObject furniture) {
        FeedbackShadow.SetActive(true);

        // Scale is 0.1 per unit, as for Unity's 10 unit plane: a 2 by 3 piece gives 0.2 by 0.3.
        FeedbackShadow.transform.localScale = new Vector3(furniture.GetComponent<Furniture>().Length*0.1f, .1f, furniture.GetComponent<Furniture>().Width*0.1f);

        var shadowPosition = furniture.transform.position;
        // Just above the floor so the shadow does not flicker against it.
        shadowPosition.y = .01f;

        FeedbackShadow.transform.position = shadowPosition;
        FeedbackShadow.transform.rotation = furniture.transform.rotation;
        FeedbackShadow.transform.SetParent(furniture.transform);
        IsFurniturePlaceable();
    }


    public void DetachShadow() {
        FeedbackShadow.transform.parent = null;
        FeedbackShadow.SetActive(false);
    }

    /// <summary>
    /// The box is 0.48 of the footprint (10 times the scale), a bit under half, so pieces that only
    /// touch an edge still fit.
    /// Also colours the shadow green or red.
    /// </summary>
    public bool IsFurniturePlaceable() {
        var isPlaceable = !Physics.CheckBox(FeedbackShadow.transform.position, FeedbackShadow.transform.localScale*4.8f,
            FeedbackShadow.transform.rotation, _houseFloorLayerMask);
        if (isPlaceable) {
            FeedbackShadow.GetComponent<Renderer>().material.color = Color.green;
        }
        else {
            FeedbackShadow.GetComponent<Renderer>().material.color = Color.red;
        }
        return isPlaceable;
    }
}
