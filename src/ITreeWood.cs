/*
 * Gives a tree's wood amount as an int.
 */
using UnityEngine;

public interface ITreeWood {
	int GetWoodQuantity();
}
