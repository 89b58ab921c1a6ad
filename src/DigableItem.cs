/*
 * Carries the inventory id that a digging spot adds when dug up.
 */
using UnityEngine;

public class DigableItem : MonoBehaviour {

	public int DigableItemId;

}
