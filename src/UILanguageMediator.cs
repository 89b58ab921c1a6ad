/*
 * Holds UI Text references assigned in the Inspector. TranslateToSpanish overwrites each of them
 * with a fixed Spanish string. LanguageManager calls it only when the system language is Spanish.
 * No method writes English, so English labels stay as whatever text the scene already has.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILanguageMediator : MonoBehaviour 
{
	/// <summary>
	/// The arrays cover labels repeated across panels, and every element gets the same word.
	/// </summary>
	[SerializeField]
	private Text[] DropTexts;

	[SerializeField]
	private Text[] CancelTexts;

	[SerializeField]
	private Text[] ClaimTexts;

	/// <summary>
	/// Every single Text field must be assigned before TranslateToSpanish runs, because it sets
	/// each one's text without a null check.
	/// </summary>
	[SerializeField]
	private Text WoodAvailabiltyText;
	
	[SerializeField]
	private Text DropAvailabilityText;

	[SerializeField]
	private Text MenuMainButtonText;

	[SerializeField]
	private Text MenuInventoryButtonText;

	[SerializeField]
	private Text MenuOptionsButtonText;

	[SerializeField]
	private Text ShopText;

	[SerializeField]
	private Text DailyOffersText;

	[SerializeField]
	private Text LuckText;
	
	[SerializeField]
	private Text BoosterText;

	[SerializeField]
	private Text HouseText;

	[SerializeField]
	private Text EnergyText;

	[SerializeField]
	private Text ResourcesText;

	[SerializeField]
	private Text DailyOfferHeaderText;
	
	[SerializeField]
	private Text LuckHeaderText;
	
	[SerializeField]
	private Text BoosterHeaderText;
	
	[SerializeField]
	private Text HouseHeaderText;
	
	[SerializeField]
	private Text EnergyHeaderText;
	
	[SerializeField]
	private Text ResourceHeaderText;

	[SerializeField]
	private Text RewardName;

	[SerializeField]
	private Text WatchRewardedAdText;

	[SerializeField]
	private Text CoinResourcesName;

	[SerializeField]
	private Text WoodResourcesName;

	[SerializeField]
	private Text BlueCoinsResourcesName;

	[SerializeField]
	private Text CoinsOffersHeaderText;

	[SerializeField]
	private Text WoodOffersHeaderText;

	[SerializeField]
	private Text BlueCoinsOffersHeaderText;

	[SerializeField]
	private Text SellHeaderText;

	[SerializeField]
	private Text SellSectionButtonText;

	[SerializeField]
	private Text ConfirmBuyButtonText;

	[SerializeField]
	private Text ConfirmSellButtonText;

	[SerializeField]
	private Text UseButtonText;

	[SerializeField]
	private Text PlaceButtonText;

	[SerializeField]
	private Text ChestDialogText;

	[SerializeField]
	private Text PremiumChestDialogText;

	[SerializeField]
	private Text OpenPremiumChestText;

	[SerializeField]
	private Text MapDialogText;

	[SerializeField]
	private Text ConfirmConversionText;

	[SerializeField]
	private Text GemsDialogWatchAdText;

	[SerializeField]
	private Text WoodDialogGetwoodText;

	[SerializeField]
	private Text BlueCoinsDialogGetBlueCoinsText;

	[SerializeField]
	private Text KeyDialogGetKeyText;

	[SerializeField]
	private Text DropDialogText;

	[SerializeField]
	private Text ExitDialogText;

	[SerializeField]
	private Text ExitButtonText;

	[SerializeField]
	private Text MusicText;

	[SerializeField]
	private Text Soundtext;

	[SerializeField]
	private Text RateText;

	[SerializeField]
	private Text RateButtonText;

	/// <summary>
	/// These are literal strings, not entries from LanguageManager.Texts, so editing the Spanish
	/// JSON asset does not change these labels.
	/// </summary>
	public void TranslateToSpanish()
	{
		// Loops run to each array's Length, so an empty array simply writes nothing.
		for (int i = 0; i < DropTexts.Length; i++) 
		{
			DropTexts[i].text = "Tirar";
		}

		for (int i = 0; i < CancelTexts.Length; i++) 
		{
			CancelTexts[i].text = "Cancelar";
		}

		for (int i = 0; i < ClaimTexts.Length; i++) 
		{
			ClaimTexts[i].text = "Reclamar";
		}

		WoodAvailabiltyText.text = "Disponibilidad de Madera";
		DropAvailabilityText.text = "Disponibilidad de Botín";

		MenuMainButtonText.text = "Principal";
		MenuInventoryButtonText.text = "Inventario";
		MenuOptionsButtonText.text = "Opciones";

		ShopText.text = "Tienda";
		DailyOffersText.text = "Ofertas Diarias";
		LuckText.text = "Ofertas de Suerte";

		BoosterText.text = "Potenciadores";
		HouseText.text = "Casa";
		EnergyText.text = "Energía";
		ResourcesText.text = "Recursos";

		// The headers repeat the section labels above because they are separate Text components,
		// and each must be written on its own.
		DailyOfferHeaderText.text = "Ofertas Diarias";
		LuckHeaderText.text = "Ofertas de Suerte";
		BoosterHeaderText.text = "Potenciadores";
		HouseHeaderText.text = "Casa";
		EnergyHeaderText.text = "Energía";
		ResourceHeaderText.text = "Recursos";
		RewardName.text = "Consigue Gemas!";
		WatchRewardedAdText.text = "Ver Anuncio Ahora !";

		CoinResourcesName.text = "Monedas";
		WoodResourcesName.text = "Madera";
		BlueCoinsResourcesName.text = "Monedas Azules";

		CoinsOffersHeaderText.text = "Monedas";
		WoodOffersHeaderText.text = "Madera";
		BlueCoinsOffersHeaderText.text = "Monedas Azules";

		SellHeaderText.text = "Venta";
		// SellSectionButtonText and ConfirmSellButtonText get the same word but stay separate
		// fields.
		SellSectionButtonText.text = "Vender";

		ConfirmBuyButtonText.text = "Comprar";
		ConfirmSellButtonText.text = "Vender";
		UseButtonText.text = "Usar";
		PlaceButtonText.text = "Colocar";

		ChestDialogText.text = "Reclama tus recompensas !";
		PremiumChestDialogText.text = "Reclama tus recompensas !";
		OpenPremiumChestText.text = "Abrir";

		MapDialogText.text = "La búsqueda del tesoro !";

		ConfirmConversionText.text = "Refinar";

		GemsDialogWatchAdText.text = "Ver Anuncio por Gemas !";
		WoodDialogGetwoodText.text = "Conseguir Madera !";
		BlueCoinsDialogGetBlueCoinsText.text = "Conseguir Monedas Azules !";

		KeyDialogGetKeyText.text = "Conseguir Llaves";

		DropDialogText.text = "¿ Seguro que quieres tirar esto ?";

		ExitDialogText.text = "¿ Seguro que quieres salir ?";
		ExitButtonText.text = "Salir";

		// Soundtext keeps its lowercase spelling, so renaming it would lose the serialized
		// Inspector reference.
		MusicText.text = "Música";
		Soundtext.text = "Sonido";

		RateText.text = "¿ Te gustaría valorar nuestro juego ?";
		RateButtonText.text = "Valorar";
	}
}
