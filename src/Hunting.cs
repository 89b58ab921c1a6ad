/*
 * Runs the insect net: it swings in front of the character and, if an Insect was inside the swept
 * sphere, gives it to the character after the swing. The swing and the energy cost happen even
 * when no insect is found.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Hunting : MonoBehaviour, IGameAction {

    private Transform characterTransform;
    private Animator characterAnimator;

    #region Public Methods
    public void Startup(Transform characterTransform) {
        this.characterTransform = characterTransform;
        characterAnimator = characterTransform.gameObject.GetComponent<Animator>();
    }

    public void Do() {
        string eventName = "USED_INSECT_NET";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("NET", true);
        AnalyticsHelper.CreateEvent(eventName, parameters);
        
        CheckSurroundingInsects();
    }
    #endregion

    #region Private Methods
    private void CheckSurroundingInsects() {
        // The sphere is centred half a unit ahead of the character with radius 0.75, so it reaches
        // up to 1.25 units forward.
        var surroundingColliders = Physics.OverlapSphere(characterTransform.position + (characterTransform.forward / 2f), .75f);

        foreach (Collider col in surroundingColliders) {
            if (col.gameObject.CompareTag("Insect")) {
                characterTransform.LookAt(new Vector3(col.gameObject.transform.position.x, characterTransform.position.y, col.gameObject.transform.position.z));
                StartCoroutine(Hunt(col.gameObject));
                return;
            }
        }

        // With no insect found, the swing still runs with null, which skips the GotItem step.
        StartCoroutine(Hunt(null));
    }

    private IEnumerator Hunt(GameObject insect) {
        Managers.Energy.UseEnergy();
        Managers.Character.DoingAction();
        characterAnimator.SetTrigger("UseNet");
        // The swing lasts 0.75 s in all, with the net sound at 0.075 s.
        yield return new WaitForSeconds(.075f);
        Managers.Audio.PlaySound("NET_SOUND");
        yield return new WaitForSeconds(0.675f);
        Managers.Character.ActionFinished();
        if (insect != null) {
            Managers.Character.GotItem(insect);
        }
        // Clears the trigger so an unconsumed one does not start another swing.
        characterAnimator.ResetTrigger("UseNet");
    }
    #endregion
}
