/*
 * Paths of prefab folders. Each ends in a slash so a prefab name can be appended, as in
 * "Prefabs/Fishes/" plus a name.
 */
using UnityEngine;

public static class ResourcesPath { 

	public const string ATLAS_PATH = "" ;
	public const string INSECTS_PREFABS_FOLDER = "Prefabs/Insects/";
	public const string FISHES_PREFABS_FOLDER = "Prefabs/Fishes/";
	public const string DIGABLE_ITEMS_PREFABS_FOLDER = "Prefabs/DigableItems/";
	public const string FURNITURES_PREFABS_FOLDER = "Prefabs/Furnitures/";
}
