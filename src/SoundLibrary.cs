/*
 * Maps the sound keys used across the game to serialized clips. Startup must run once before
 * GetSound. A second call throws ArgumentException because the keys already exist, and GetSound
 * throws KeyNotFoundException for an unknown key. The keys here must match the strings given to
 * PlaySound, such as BAIT_PLOP in fishing and the three WOOD_CHOP_SOUND keys in chopping.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundLibrary : MonoBehaviour {

    [SerializeField]
    private AudioClip dropSound; 
    [SerializeField]
    private AudioClip baitSound;
    [SerializeField]
    private AudioClip buyingSound;
    [SerializeField]
    private AudioClip sellingSound;
    [SerializeField]
    private AudioClip grabItemSound;
    [SerializeField]
    private AudioClip netSound;
    [SerializeField]
    private AudioClip reelSound;
    [SerializeField]
    private AudioClip rewardSound;
    [SerializeField]
    private AudioClip shovelSound;
    [SerializeField]
    private AudioClip woodChopSound1;
    [SerializeField]
    private AudioClip woodChopSound2;
    [SerializeField]
    private AudioClip woodChopSound3;
    [SerializeField]
    private AudioClip inventoryDropSound;
    [SerializeField]
    private AudioClip errorSound;
    [SerializeField]
    private AudioClip fishBiteSound;
    [SerializeField]
    private AudioClip GUIPop;

    /// <summary>
    /// Keyed by the strings callers pass. A clip left unassigned in the inspector is still stored,
    /// as null.
    /// </summary>
    private Dictionary<string, AudioClip> soundDict = new Dictionary<string, AudioClip>();

    #region Public Methods
    public void Startup() {
        soundDict.Add("DROP_SOUND", dropSound);
        soundDict.Add("BAIT_PLOP", baitSound);
        soundDict.Add("BUYING_SOUND", buyingSound);
        soundDict.Add("SELLING_SOUND", sellingSound);
        soundDict.Add("GRAB_ITEM_SOUND", grabItemSound);
        soundDict.Add("NET_SOUND", netSound);
        soundDict.Add("REEL_SOUND", reelSound);
        soundDict.Add("REWARD_SOUND", rewardSound);
        soundDict.Add("SHOVEL_SOUND", shovelSound);
        soundDict.Add("WOOD_CHOP_SOUND_1", woodChopSound1);
        soundDict.Add("WOOD_CHOP_SOUND_2", woodChopSound2);
        soundDict.Add("WOOD_CHOP_SOUND_3", woodChopSound3);
        soundDict.Add("INVENTORY_DROP_SOUND", inventoryDropSound);
        soundDict.Add("ERROR_SOUND", errorSound);
        soundDict.Add("FISH_BITE_SOUND", fishBiteSound);
        soundDict.Add("GUI_POP", GUIPop);
    }

    /// <summary>
    /// Lookup uses the default string comparer, so keys must match exactly, case included.
    /// </summary>
    public AudioClip GetSound(string gameSound) {
        return soundDict[gameSound];
    }
    #endregion
}
