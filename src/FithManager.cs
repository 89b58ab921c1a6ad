/*
 * Boots four managers that sit on the same GameObject as one unit. Awake stores each in a static
 * property and queues them in a fixed order. A coroutine calls Startup on each, then polls once
 * per frame until every one reports Started. Only then does it call PostStartup in the same order
 * and save the day of the month to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(TreesManager))]
[RequireComponent(typeof(InputManager))]
[RequireComponent(typeof(CameraManager))]
[RequireComponent(typeof(CharacterManager))]
public class FithManager : MonoBehaviour
{
    public static TreesManager Trees { get; private set; }
    public static CharacterManager Character { get; private set; }
    public static CameraManager Camera { get; private set; }
    public static InputManager Input { get; private set; }

    private List<IGameManager> _startSequence;
    
    private void Awake()
    {
        Trees = GetComponent<TreesManager>();
        Character = GetComponent<CharacterManager>();
        Camera = GetComponent<CameraManager>();
        Input = GetComponent<InputManager>();


        _startSequence = new List<IGameManager>();
        
        _startSequence.Add(Trees);
        _startSequence.Add(Character);
        _startSequence.Add(Camera);
        _startSequence.Add(Input);
        
        
        StartCoroutine(StartupManagers());
    }
    
    private IEnumerator StartupManagers()
    {
        foreach (var manager in _startSequence)
        {
            manager.Startup();
        }
        yield return null;
        
        // numReady is recounted from zero every frame, so only managers that report Started in
        // that frame are counted. The loop keeps polling while any manager reports another status.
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
            // This logs only when the count rises: 2 ready on one frame and 4 on the next gives
            // "Progress: 2/4", then "Progress: 4/4".
            if(numReady > lastReady)
                Debug.Log("Progress: " + numReady + "/" + numModules);

            yield return null;
        }
        
        Debug.Log("All managers started up");
        
        Trees.PostStartup();
        Character.PostStartup();
        Camera.PostStartup();
        Input.PostStartup();
        
        
        // Only the day of the month is stored, such as "7", with no month or year.
        PlayerPrefs.SetString("LAST_SESSION_DATE", System.DateTime.Now.Day.ToString());
    }
}
