/*
 * Plain data on a furniture object: its save Id, item id, symmetry flag and whole-unit footprint.
 */
using UnityEngine;

public class Furniture : MonoBehaviour {
    public string Id;
    public int FurnitureId;
    public bool IsSymmetrical;
    public int Width;
    public int Length;
}
