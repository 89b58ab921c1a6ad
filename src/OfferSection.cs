/*
 * Section names for grouping shop offers (daily, luck, booster, house, energy and resource), plus
 * NO_OFFER for none.
 */
using UnityEngine;

public static class OfferSection {

	public const string DAILY_OFFER = "DAILY_OFFER";
	public const string LUCK_OFFER = "LUCK_OFFER";
	public const string BOOSTER_OFFER = "BOOSTER_OFFER";
	public const string HOUSE_OFFER = "HOUSE_OFFER";
	public const string ENERGY_OFFER = "ENERGY_OFFER";
	public const string RESOURCE_OFFER = "RESOURCE_OFFER";
	public const string NO_OFFER = "NO_OFFER";

}
