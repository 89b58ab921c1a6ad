/*
 * Names of individual shop offers. Several values differ from their constant names:
 * FURNITURE_DAILY_OFFER is "FIRST_DAILY_OFFER" and ENERGY_CAPACITY_OFFER is "TOTEM_ENERGY_OFFER".
 */
using UnityEngine;

public static class ShopOffer {

    public const string FURNITURE_DAILY_OFFER = "FIRST_DAILY_OFFER";
	public const string BLUEPRINT_DAILY_OFFER = "SECOND_DAILY_OFFER";
	public const string PREMIUM_CHEST_LUCK_OFFER = "PREMIUM_CHEST_LUCK_OFFER";
	public const string KEY_LUCK_OFFER = "KEY_LUCK_OFFER";
	public const string ENERGY_REFILL_OFFER = "REFILL_ENERGY_OFFER";
	public const string ENERGY_CAPACITY_OFFER = "TOTEM_ENERGY_OFFER";
}
