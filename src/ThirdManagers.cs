/*
 * Boots the environment, character and camera managers. Awake fetches each from this GameObject
 * into a static property and lists them in order. The coroutine calls every Startup, then counts
 * each frame how many report Started until all three do. Only then are they post-started in the
 * same order, and the day of the month is saved to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[RequireComponent(typeof(EnvironmentManager))]
[RequireComponent(typeof(CharacterManager))]
[RequireComponent(typeof(CameraManager))]
public class ThirdManagers : MonoBehaviour
{
    public static EnvironmentManager Environment { get; private set; }
    public static CharacterManager Character { get; private set; }
    public static CameraManager Camera { get; private set; }

    private List<IGameManager> _startSequence;
    
    private void Awake()
    {
        Environment = GetComponent<EnvironmentManager>();
        Character = GetComponent<CharacterManager>();
        Camera = GetComponent<CameraManager>();

        _startSequence = new List<IGameManager>();
        
        _startSequence.Add(Environment);
        _startSequence.Add(Character);
        _startSequence.Add(Camera);
        
        
        StartCoroutine(StartupManagers());
    }
    
    private IEnumerator StartupManagers()
    {
        foreach (var manager in _startSequence)
        {
            manager.Startup();
        }
        // The first count happens one frame after every Startup call.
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
            // With three managers, a frame where two have reached Started logs "Progress: 2/3".
            // The message repeats only when the count goes up.
            if(numReady > lastReady)
                Debug.Log("Progress: " + numReady + "/" + numModules);

            yield return null;
        }
        
        Debug.Log("All managers started up");
        
        Environment.PostStartup();
        Character.PostStartup();
        Camera.PostStartup();
        
        PlayerPrefs.SetString("LAST_SESSION_DATE", System.DateTime.Now.Day.ToString());
    }
}
