/*
 * Scrolls the water material's main texture vertically each frame, and registers empty handlers
 * for two messenger events while alive, removing them on destroy.
 */
using UnityEngine;

public class MoveUvsWater : MonoBehaviour
{
    [SerializeField]
    private Material waterMaterial;

    private void Awake()
    {
        Messenger.AddListener("BAIT_RETRIEVED", DoNothing);
        Messenger.AddListener("FISH_CAUGHT_OR_ESCAPED", DoNothing);
    }

    void Update()
    {
        //move uv'c for water texture moving 
        var offset =Time.time * 0.25f;
        // Wraps the offset into [0,1), repeating every 4 seconds; at 6 seconds, 1.5 % 1 gives 0.5.
        waterMaterial.SetTextureOffset("_MainTex", new Vector2(0, offset % 1));
    }

    void DoNothing() { }

    private void OnDestroy()
    {
        Messenger.RemoveListener("BAIT_RETRIEVED", DoNothing);
        Messenger.RemoveListener("FISH_CAUGHT_OR_ESCAPED", DoNothing);
    }
}
