/*
 * Maps music names to clips. Startup registers the one serialized clip as MAIN_MUSIC, and GetMusic
 * throws KeyNotFoundException for any other name or before Startup.
 */
using System.Collections.Generic;
using UnityEngine;

public class MusicLibrary : MonoBehaviour {

    [SerializeField]
    private AudioClip music;

    private Dictionary<string, AudioClip> musicDict = new Dictionary<string, AudioClip>();

    #region Public Methods
    public void Startup() {
        musicDict.Add("MAIN_MUSIC", music);
    }

    public AudioClip GetMusic(string gameMusic) {
        return musicDict[gameMusic];
    }
    #endregion
}
