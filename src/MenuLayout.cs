/*
 * Shows and hides the in-game menu and switches among its main, inventory and options pages. Each
 * switch leaves exactly one page active and plays the same pop sound.
 */
using UnityEngine;

public class MenuLayout : MonoBehaviour, IContainerLayout {

	[SerializeField]
	GameObject MenuContainerLayout;
	
	[SerializeField]
	GameObject MenuMainLayout;

	[SerializeField]
	GameObject MenuInventoryLayout;
	
	[SerializeField]
	GameObject MenuOptionsLayout;

	#region IContentLayout implementation

	public void OpenLayout (){
		// The menu opens only while the character is not doing an action. Otherwise the call does
		// nothing: no sound plays and no interstitial ad is shown.
		if (!Managers.Character.IsDoingAction())
		{
			MenuContainerLayout.SetActive(true);
			MenuMainLayout.SetActive(true);
			Managers.Audio.PlaySound("GUI_POP");
			Managers.Ads.ShowInterstitial();
		}
		
	}

	public void CloseLayout (){
		// Closing also hides the inventory and options pages, so the next OpenLayout starts on the
		// main page.
		MenuInventoryLayout.SetActive(false);
		MenuContainerLayout.SetActive(false);
		MenuOptionsLayout.SetActive(false);
		Managers.Audio.PlaySound("GUI_POP");
	}

	#endregion
	
	public void OpenMenuMainLayout (){
		MenuInventoryLayout.SetActive(false);
		MenuOptionsLayout.SetActive(false);
		MenuMainLayout.SetActive(true);
		Managers.Audio.PlaySound("GUI_POP");
	}

	public void OpenMenuInventoryLayout (){
		MenuMainLayout.SetActive(false);
		MenuOptionsLayout.SetActive(false);
		MenuInventoryLayout.SetActive(true);
		Managers.Audio.PlaySound("GUI_POP");
	}

	public void OpenMenuOptionsLayout (){
		MenuMainLayout.SetActive(false);
		MenuInventoryLayout.SetActive(false);
		MenuOptionsLayout.SetActive(true);
		Managers.Audio.PlaySound("GUI_POP");
	}

}
