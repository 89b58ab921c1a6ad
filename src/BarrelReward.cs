/*
 * Gives the player a tree-style reward item when a Character-tagged collider enters this object's
 * trigger, but only while CanBeGrabbed is set. With a full inventory nothing is taken and the
 * object stays; an error message and sound play instead.
 */
using UnityEngine;

public class BarrelReward : MonoBehaviour
{
    public bool CanBeGrabbed;
    private TreeReward TreeReward;

    void Start()
    {
        // The reward id is drawn from a TreeReward on the same GameObject, so one must be attached
        // before a grab happens.
        TreeReward = GetComponent<TreeReward>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Character") && CanBeGrabbed)
        {
            if (!Managers.Inventory.IsFull())
            {
                // Grab reward
                int rewardId = TreeReward.GetRewardId();
                string itemName = Managers.Items.GetGameItem(rewardId).Name;

                // Show stuff
                Managers.Audio.PlaySound("GRAB_ITEM_SOUND");
                Managers.HeadFeedback.ShowMessage(itemName, 1);

                Managers.Inventory.AddItem(rewardId);
                // The object is destroyed only after the item has been added, so a failed grab
                // leaves it in the scene to try again.
                Destroy(gameObject);
            }
            else
            {
                // Show stuff
                Managers.HeadFeedback.ShowMessage("Inventory full");
                Managers.Audio.PlaySound("ERROR_SOUND");
            }
        }
    }
}
