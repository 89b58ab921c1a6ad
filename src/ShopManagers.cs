/*
 * Boots the shop and resource managers, then the shop UI. Awake stores both managers in static
 * properties and starts a coroutine. The coroutine runs each Startup, waits frame by frame until
 * both report Started, and calls their PostStartup. It then starts the serialized shop UI
 * controller and writes the current date to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(ShopManager))]

public class ShopManagers : MonoBehaviour
{
    
    public static ShopManager Shop { get; private set; }
    public static ResourcesManager Resources { get; private set; }

    [SerializeField] 
    private ShopUIManager shopUiController = null;

    private List<IGameManager> _startSequence;
    
    
    private void Awake()
    {
        Shop = GetComponent<ShopManager>();
        // ResourcesManager is not listed in RequireComponent, so it must already be on this
        // GameObject. If it is missing, GetComponent returns null and the Startup loop throws.
        Resources = GetComponent<ResourcesManager>();

        _startSequence = new List<IGameManager>();
        
        _startSequence.Add(Shop);
        _startSequence.Add(Resources);
        
        
        StartCoroutine(StartupManagers());
    }
    
    private IEnumerator StartupManagers()
    {
        foreach (var manager in _startSequence)
        {
            manager.Startup();
        }
        yield return null;
        
        var numModules = _startSequence.Count;
        var numReady = 0;
        
        while (numReady < numModules)
        {
            var lastReady = numReady;
            numReady = 0;
            
            foreach (var manager in _startSequence)
            {
                if(manager.status == ManagerStatus.Started)
                    numReady++;
            }
            if(numReady > lastReady)
                Debug.Log("Progress: " + numReady + "/" + numModules);

            yield return null;
        }
        
        Debug.Log("All managers started up");
        
        Shop.PostStartup();
        Resources.PostStartup();
        // The shop UI starts only after both managers are post-started; its PostStartup starts the
        // shop layout and its sub-panels.
        this.shopUiController.Startup();
        this.shopUiController.PostStartup();
        
        // This stores the whole date in the current culture's short date pattern, not just the
        // day.
        PlayerPrefs.SetString("LAST_SESSION_DATE", System.DateTime.Now.ToString("d"));
    }
}
