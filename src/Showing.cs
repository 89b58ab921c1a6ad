/*
 * Makes the character pose holding up an item. The item is placed two units above the character
 * and spun until StopPossing destroys it, re-equips the tool and ends the action.
 */
using System.Collections;
using UnityEngine;

public class Showing : MonoBehaviour, IGameAction {

    private Transform characterTransform;
    private Animator characterAnimator;
    private GameObject itemShown;

    #region Mono Methods
    public void Startup(Transform characterTransform) {
        this.characterTransform = characterTransform;
        characterAnimator = characterTransform.gameObject.GetComponent<Animator>();
    }

    public void Do() {
        Managers.Character.UnequipTool();
        Managers.Character.DoingAction();
        characterAnimator.SetTrigger("Showing");
    }

    public void PoseWithItem(GameObject item) {
        // StopPossing checks this field; Do called alone sets the Showing trigger, but a later
        // StopPossing then does nothing.
        itemShown = item;
        itemShown.transform.position = characterTransform.position + Vector3.up * 2;
        StartCoroutine(SpinItem(item));
        Do();
    }

    public void StopPossing() {
        if (itemShown != null) {
            // Also ends the endless SpinItem loop.
            StopAllCoroutines();
            characterAnimator.SetTrigger("StopShowing");
            Destroy(itemShown.gameObject);
            Managers.Character.ReequipTool();
            characterAnimator.ResetTrigger("StopShowing");
            Managers.Character.ActionFinished();
        }
    }

    private IEnumerator SpinItem(GameObject item) {
        yield return new WaitForSeconds(0.25f);
        Managers.Audio.PlaySound("REWARD_SOUND");
        while (true) {
            // Turns 80 degrees per second around the vertical axis.
            item.transform.Rotate(Vector3.up * Time.deltaTime * 80);
            yield return null;
        }
    }
    #endregion
}
