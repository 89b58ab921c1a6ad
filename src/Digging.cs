/*
 * Runs the shovel action. If a DiggingSpot lies within half a unit of the character, the character
 * turns toward it, spends energy, plays the digging animation and two shovel sounds over four
 * seconds, then gets the spot object as an item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Digging : MonoBehaviour, IGameAction {

    private Transform characterTransform;
    private Animator characterAnimator;

    #region Public Methods
    public void Startup(Transform characterTransform) {
        this.characterTransform = characterTransform;
        characterAnimator = characterTransform.gameObject.GetComponent<Animator>();
    }

    public void Do() {
        string eventName = "USED_SHOVEL";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("SHOVEL", true);
        AnalyticsHelper.CreateEvent(eventName, parameters);

        CheckSurroundingDiggingSpots();
    }
    #endregion

    #region Private Methods
    private void CheckSurroundingDiggingSpots() {
        // Only the first collider tagged DiggingSpot is used; the method returns right after
        // starting the dig.
        var surroundingColliders = Physics.OverlapSphere(characterTransform.position, .5f);

        foreach (Collider col in surroundingColliders) {
            if (col.gameObject.CompareTag("DiggingSpot")) {
                // The character's own height is kept, so it turns only around the vertical axis.
                characterTransform.LookAt(new Vector3(col.gameObject.transform.position.x, characterTransform.position.y, col.gameObject.transform.position.z));
                Managers.Character.DoingAction();
                StartCoroutine(Dig(col.gameObject));
                return;
            }
            else {
                Managers.Character.ActionFinished();
            }
        }
    }

    private IEnumerator Dig(GameObject diggingSpot) {
        Managers.Energy.UseEnergy();
        characterAnimator.SetBool("UseShovel", true);
        yield return new WaitForSeconds(1);
        Managers.Audio.PlaySound("SHOVEL_SOUND");
        yield return new WaitForSeconds(2);
        Managers.Audio.PlaySound("SHOVEL_SOUND");
        yield return new WaitForSeconds(1);
        characterAnimator.SetBool("UseShovel", false);
        // ActionFinished runs before GotItem, so the item is handed over after the action ends.
        Managers.Character.ActionFinished();
        Managers.Character.GotItem(diggingSpot);
    }
    #endregion
}
