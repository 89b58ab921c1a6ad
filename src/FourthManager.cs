/*
 * Boots the house-scene managers: input, UI state, house, decoration and camera. Awake puts each
 * into a static property and a start list. The coroutine runs every Startup call, then waits frame
 * by frame until all five report Started. It then post-starts them in list order and writes the
 * day of the month to PlayerPrefs. A manager that never reaches Started keeps the coroutine
 * polling and blocks every PostStartup call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(InputManager))]
[RequireComponent(typeof(UIStateManager))]
[RequireComponent(typeof(HouseManager))]
[RequireComponent(typeof(DecorationManager))]
[RequireComponent(typeof(CameraManager))]
public class FourthManager : MonoBehaviour
{
    
    public static InputManager Input { get; private set; }
    public static UIStateManager UI { get; private set; }
    public static HouseManager House { get; private set; }
    public static DecorationManager Decoration { get; private set; }
    public static CameraManager Camera { get; private set; }

    private List<IGameManager> _startSequence;
    
    private void Awake()
    {
        Input = GetComponent<InputManager>();
        UI = GetComponent<UIStateManager>();
        House = GetComponent<HouseManager>();
        Decoration = GetComponent<DecorationManager>();
        Camera = GetComponent<CameraManager>();

        _startSequence = new List<IGameManager>();
        
        _startSequence.Add(Input);
        _startSequence.Add(UI);
        _startSequence.Add(House);
        _startSequence.Add(Decoration);
        _startSequence.Add(Camera);
        
        
        StartCoroutine(StartupManagers());
    }
    
    private IEnumerator StartupManagers()
    {
        foreach (var manager in _startSequence)
        {
            manager.Startup();
        }
        // One frame passes after the last Startup call before the first readiness count.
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
        
        Input.PostStartup();
        // UIStateManager.PostStartup enters the exterior state and marks itself Ready. Input is
        // post-started before it, and House, Decoration and Camera after it.
        UI.PostStartup();
        House.PostStartup();
        Decoration.PostStartup();
        Camera.PostStartup();
        
        // Only the day of the month is saved, as text.
        PlayerPrefs.SetString("LAST_SESSION_DATE", System.DateTime.Now.Day.ToString());
    }
}
