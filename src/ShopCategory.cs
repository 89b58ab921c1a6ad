/*
 * Shop categories numbered 1 to 6; none uses 0.
 */
using UnityEngine;

public static class ShopCategory {

	public const int NORMAL_ITEM = 1; 
	public const int RANDOM = 2;
	public const int BOOSTERS = 3;
	public const int HOUSE = 4;
	public const int ENERGY = 5;
	public const int RESOURCES = 6;
}
