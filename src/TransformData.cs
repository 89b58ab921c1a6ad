using UnityEngine;

// Saves and Sets the transform data of a furniture in
// forms of floats and ints
public class TransformData : MonoBehaviour {

    /// <summary>
    /// Holds a single snapshot; each save overwrites the last one.
    /// </summary>
    private Vector3 _transformPosition = Vector3.zero;
    private int _transformYRotation;


    public void SaveTransformState(GameObject gameObject)
    {
        _transformPosition = gameObject.transform.position;
        // Keeps only the Y angle, rounded to an int (89.99 becomes 90). X and Z tilt are lost on
        // restore.
        _transformYRotation = Mathf.RoundToInt(gameObject.transform.eulerAngles.y);
    }

    public void SetTransformState(GameObject gameObject)
    {        
        gameObject.transform.position = _transformPosition;
        gameObject.transform.rotation = Quaternion.Euler(0, _transformYRotation, 0);
    }

}
