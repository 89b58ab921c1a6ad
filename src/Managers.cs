/*
 * Boots every game-wide manager in order. Awake caches each sibling component in a static property
 * so that other code can reach it as Managers.X. A coroutine then calls Startup on each manager in
 * list order, waits one frame per pass until every manager reports Started, and calls PostStartup
 * on each. After that it starts the UI managers, prepares the house, stores the session date,
 * plays music and sends a start event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Because these are required, Unity adds each manager to the same GameObject, so every
/// GetComponent call in Awake finds one.
/// </summary>
[RequireComponent (typeof(FeedbackMessage))]
[RequireComponent (typeof(RewardManager))]
[RequireComponent (typeof(BoosterManager))]
[RequireComponent (typeof(GameItemManager))]
[RequireComponent (typeof(TreesManager))]
[RequireComponent (typeof(CameraManager))]
[RequireComponent (typeof(EnergyManager))]
[RequireComponent (typeof(AudioManager))]
[RequireComponent (typeof(DecorationManager))]
[RequireComponent (typeof(HouseManager))]
[RequireComponent (typeof(InputManager))]
[RequireComponent (typeof(PlayerManager))]
[RequireComponent (typeof(ShopManager))]
[RequireComponent (typeof(EnvironmentManager))]
[RequireComponent (typeof(ResourcesManager))]
[RequireComponent (typeof(InventoryManager))]
[RequireComponent (typeof(AdsManager))]
[RequireComponent (typeof(QuestManager))]
[RequireComponent (typeof(CharacterManager))]
[RequireComponent (typeof(LanguageManager))]

public class Managers : MonoBehaviour {
	/// <summary>
	/// These properties are set only in Awake, so reading them before Awake runs gives null.
	/// </summary>
	public static LanguageManager Language {get; private set;}
	public static AdsManager Ads {get; private set; }
	public static PlayerManager Player { get; private set; }
	public static InventoryManager Inventory { get; private set; }
	public static ResourcesManager Resources { get; private set; }
	public static EnvironmentManager Environment { get; private set; }
	public static CharacterManager Character { get; private set; }
	public static ShopManager Shop { get; private set; }
	public static InputManager Input { get; private set; }
	public static HouseManager House { get; private set; }
	public static DecorationManager Decoration {get; private set;}
	public static CameraManager Camera {get; private set;}
	public static TreesManager Trees {get; private set;}
	public static GameItemManager Items {get; private set;}
	public static FeedbackMessage HeadFeedback {get; private set;}
	public static RewardManager Rewards {get; private set;}
	public static QuestManager Quests {get; private set;}
	public static BoosterManager Booster {get; private set;}
	public static EnergyManager Energy {get; private set;}
	public static AudioManager Audio {get; private set;}
	
	[SerializeField]
	private UIManagers uIManagers;
	private List<IGameManager> _startSequence;

	void Awake()
	{
		Language = GetComponent<LanguageManager>();
		Ads = GetComponent<AdsManager>();
		Player = GetComponent<PlayerManager>();
		Inventory = GetComponent<InventoryManager>();
		Resources= GetComponent<ResourcesManager>();
		Environment = GetComponent<EnvironmentManager>();
		Character = GetComponent<CharacterManager>();
		Shop = GetComponent<ShopManager>();
		Input = GetComponent<InputManager>();
		House = GetComponent<HouseManager>();
		Decoration = GetComponent<DecorationManager>();
		Camera = GetComponent<CameraManager>();
		Trees = GetComponent<TreesManager>();
		Items = GetComponent<GameItemManager>();
		HeadFeedback = GetComponent<FeedbackMessage>();
		Rewards = GetComponent<RewardManager>();
		Quests = GetComponent<QuestManager>();
		Booster = GetComponent<BoosterManager>();
		Energy = GetComponent<EnergyManager>();
		Audio = GetComponent<AudioManager> ();
		
		_startSequence = new List<IGameManager>();
		// The order matters. Language comes first because GameItemManager reads IsSpanish in its
		// Startup. Inventory may come before Items because it resolves saved ids only in
		// PostStartup, after every Startup has run.
		_startSequence.Add(Language);
		_startSequence.Add(Ads);
		_startSequence.Add(Player);
		_startSequence.Add(Inventory);
		_startSequence.Add(Resources);
		_startSequence.Add(Environment);
		_startSequence.Add(Character);
		_startSequence.Add(Shop);
		_startSequence.Add(Input);
		_startSequence.Add(House);
		_startSequence.Add(Decoration);
		_startSequence.Add(Camera);
		_startSequence.Add(Trees);
		_startSequence.Add(Items);
		_startSequence.Add(HeadFeedback);
		_startSequence.Add(Rewards);
		_startSequence.Add(Quests);
		_startSequence.Add(Booster);
		_startSequence.Add(Energy);
		_startSequence.Add(Audio);
		
		StartCoroutine(StartupManagers());
	}
	
	private IEnumerator StartupManagers()
	{
		foreach (IGameManager manager in _startSequence)
		{
			manager.Startup();
		}
		
		// Waits one frame before the first status check.
		yield return null;
		
		int numModules = _startSequence.Count;
		int numReady = 0;
		
		// Each pass recounts from zero and counts only managers whose status is exactly Started.
		// Nothing below runs until all of them are.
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
		
		// PostStartup runs in the same order. This is where InventoryManager reads its file and
		// looks ids up in the already built catalogue.
		foreach (IGameManager manager in _startSequence)
		{
			manager.PostStartup();
		}

		// The UI starts only after every game manager's PostStartup, so its first-launch setup can
		// add inventory items and resources.
		uIManagers.Startup();
		House.ScaleHouse();
		House.ApplySavedTextures();
		// "d" is the short date pattern of the current culture, so the stored format depends on
		// the device locale.
		PlayerPrefs.SetString("LAST_SESSION_DATE", System.DateTime.Now.ToString("d"));
		
		Audio.PlayMusic ("MAIN_MUSIC");

		SendAnalytics();
	}

	private void SendAnalytics()
	{
		string eventName = "GAME_START";
		Dictionary<string, object> eventParameters = new Dictionary<string,object> ();

		// This passes the live list of GameItem objects itself, not a list of their ids.
		eventParameters.Add ("INVENTORY", Inventory.GetAllItems ());
		eventParameters.Add ("COINS", Resources.GetResource ("COIN_RESOURCE"));
		eventParameters.Add ("WOOD", Resources.GetResource ("WOOD_RESOURCE"));
		eventParameters.Add ("GEMS", Resources.GetResource ("GEM_RESOURCE"));
		eventParameters.Add ("BLUE_COINS", Resources.GetResource ("BLUE_COIN_RESOURCE"));

		AnalyticsHelper.CreateEvent (eventName, eventParameters);;
	}
}
