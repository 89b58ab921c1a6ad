/*
 * Three kinds of offer: generic, game item and resource.
 */
using UnityEngine;

public static class OfferType {

	public const string GENERIC_OFFER = "GENERIC_OFFER";
	public const string GAME_ITEM_OFFER = "GAME_ITEM_OFFER";
	public const string RESOURCE_OFFER = "RESOURCE_OFFER";
}
