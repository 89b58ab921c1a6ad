/*
 * Starts the UI-side managers after the game managers. Startup is called by Managers once its
 * PostStartup pass is done. It caches six sibling components in static properties, then runs the
 * same Startup, wait-for-Started and PostStartup sequence as Managers. It then fills the quest and
 * booster layouts and, on first launch, opens the tutorial and seeds the inventory and resources.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent (typeof(FadeManager))]
[RequireComponent (typeof(ShopUIManager))]
[RequireComponent (typeof(UIStateManager))]
[RequireComponent (typeof(SpriteManager))]
[RequireComponent (typeof(DialogManager))]
[RequireComponent (typeof(InventoryUIManager))]
public class UIManagers : MonoBehaviour {
	public static UIStateManager State {get; private set;}
	public static InventoryUIManager Inventory {get; private set;}
	public static SpriteManager Sprites {get; private set;}
	public static ShopUIManager Shop {get; private set;}
	public static DialogManager Dialog {get; private set;}
	public static FadeManager Fade { get; private set; }
	
	[SerializeField]
	QuestLayoutMediator questLayoutMediator;

	[SerializeField]
	BoostersLayoutMediator boostersLayoutMediator;

	[SerializeField]
	TutorialLayout tutorialLayout;

	private List<IGameManager> _startSequence;
	        
	/// <summary>
	/// The static properties stay null until this runs, which is after the game managers are ready
	/// rather than in Awake.
	/// </summary>
	public void Startup()
	{
		State = GetComponent<UIStateManager>();
		Inventory = GetComponent<InventoryUIManager>();
		Sprites = GetComponent<SpriteManager> ();
		Shop = GetComponent<ShopUIManager> ();
		Dialog = GetComponent<DialogManager> ();
		Fade = GetComponent<FadeManager> ();
		
		_startSequence = new List<IGameManager>();
		_startSequence.Add(State);
		_startSequence.Add(Inventory);
		_startSequence.Add(Sprites);
		_startSequence.Add(Shop);
		_startSequence.Add(Dialog);
		_startSequence.Add(Fade);

		StartCoroutine(StartupManagers());
	} 

	private IEnumerator StartupManagers()
	{
		foreach (IGameManager manager in _startSequence)
		{
			manager.Startup();
		}
		
		yield return null;
		
		int numModules = _startSequence.Count;
		int numReady = 0;
		
		while (numReady < numModules)
		{
			int lastReady = numReady;
			numReady = 0;
			
			foreach (IGameManager manager in _startSequence)
			{
				if (manager.status == ManagerStatus.Started)
				{
					numReady++;
				}
			}
			
			yield return null;
		}
		
		foreach (IGameManager manager in _startSequence)
		{
			manager.PostStartup();
		}
		
		questLayoutMediator.SetQuests();
		boostersLayoutMediator.SetActiveBoosters();

		// The flag is written only after seeding, so seeding happens once. If the app stops before
		// SetInt, the next launch seeds again.
		if (!PlayerPrefs.HasKey ("FirstLaunch")) 
		{
			tutorialLayout.OpenLayout ();
			SetDefaultInventory ();
			PlayerPrefs.SetInt("FirstLaunch", 1);
		}
	}

	private void SetDefaultInventory()
	{
		// Each AddItem call saves the inventory file. If the inventory has no free slot, the item
		// goes to the buffer slot instead of the list, and the second chest overwrites the first
		// there.
		Managers.Inventory.AddItem(GameItemId.PREMIUM_LUCKY_CHEST); 
		Managers.Inventory.AddItem(GameItemId.PREMIUM_LUCKY_CHEST); 
		Managers.Resources.AddResources ("COIN_RESOURCE", 624);
		Managers.Resources.AddResources ("WOOD_RESOURCE", 432);
		Managers.Resources.AddResources ("GEM_RESOURCE", 50);
		Managers.Resources.AddResources ("BLUE_COIN_RESOURCE", 8);

		// The alert text is chosen by IsSpanish from literals here, not looked up in
		// LanguageManager.Texts.
		Inventory.OpenAlertDialog(Managers.Language.IsSpanish 
		                          ? "¡Comienza tu aventura abriendo los cofres de tu inventario!" 
		                          : "Start your adventure by openning the chests in your inventory!");
	}
}
