/*
 * Runs the fishing rod as a two-step action: the first Do casts the bait into nearby water, and a
 * later Do reels it back. isFishing and isBaitInWater track the step. Do ignores calls while
 * isFishing is set but the bait is not, or no longer, in the water. While the bait is in water its
 * sphere collider is on, with radius FishingRange, and on retrieval the first child tagged Fish
 * goes to the character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fishing : MonoBehaviour, IGameAction {

    [SerializeField]
    private Transform Bait;
    [SerializeField]
    private Transform BaitSpot;

    private Transform characterTransform;
    private Animator characterAnimator;
    /// <summary>
    /// World position of the bait at cast time; it flies back here on retrieval.
    /// </summary>
    private Vector3 baitOrigin;
    private float FishingRange = 2f;
    private bool isBaitInWater;
    private bool isFishing;

    #region Mono Methods
    public void Startup(Transform characterTransform) {
        this.characterTransform = characterTransform;
        characterAnimator = characterTransform.gameObject.GetComponent<Animator>();
    }

    public void Do() {
        string eventName = "USED_FISHING_ROD";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("FISHING_ROD", true);
        AnalyticsHelper.CreateEvent(eventName, parameters);

        // No cast in progress, so a new cast may start. If no water is found, nothing happens and
        // no action begins.
        if (!isBaitInWater && !isFishing) {
            CheckForWater();
        }
        else if (isFishing && isBaitInWater) {
            isBaitInWater = false;
            StartCoroutine(RetrieveBait());
        }
    }
    #endregion

    #region Private Methods
    private void CheckForWater() {
        var surroundingColliders = Physics.OverlapSphere(characterTransform.position, .5f);

        foreach (Collider col in surroundingColliders) {
            if (col.gameObject.CompareTag("Water")) {
                isFishing = true;
                Managers.Character.DoingAction();
                // The target keeps the character's own x, so the character turns toward the water
                // along z only.
                characterTransform.LookAt(new Vector3(characterTransform.position.x, characterTransform.position.y, col.transform.position.z));
                // The cast point takes the character's x and the water's y and z.
                StartCoroutine(Cast(new Vector3(characterTransform.position.x, col.transform.position.y, col.transform.position.z)));
                return;
            }
        }
    }

    private IEnumerator Cast(Vector3 waterPosition) {
        Managers.Energy.UseEnergy();
        characterAnimator.SetBool("UseRod", true);
        Managers.Character.SetActionButtonImage(5);
        yield return new WaitForSeconds(0.45f);
        baitOrigin = Bait.position;
        yield return new WaitForSeconds(0.30f);
        Managers.Camera.FollowBait(Bait);
        // Detaches every child of BaitSpot, the bait among them, so the bait moves freely in world
        // space; ResetBait parents it again.
        BaitSpot.DetachChildren();
        // Subtracting Vector3.back adds 2 to z, so the bait lands 2 units past the water point
        // along +z. The flight lasts 1 second on a 2-unit arc.
        yield return StartCoroutine(MoveBait(Bait.position, waterPosition - (Vector3.back * 2), 1f, 2f));
        Managers.Audio.PlaySound("BAIT_PLOP");
        isBaitInWater = true;
        Bait.GetComponent<SphereCollider>().enabled = true;
        Bait.GetComponent<SphereCollider>().radius = FishingRange;
    }

    private IEnumerator RetrieveBait() {
        Bait.GetComponent<SphereCollider>().enabled = false;
        Messenger.Broadcast("BAIT_RETRIEVED");
        Managers.Character.SetActionButtonImage(2);
        yield return StartCoroutine(ReelIn());
        // Not awaited, so the 0.75 s flight back runs alongside CastBack's 0.3 + 0.45 = 0.75 s.
        StartCoroutine(MoveBait(Bait.position, baitOrigin, 0.75f, 1.75f));
        yield return StartCoroutine(CastBack());
        ResetBait();
        Managers.Camera.FollowCharacterOutside(characterTransform);
        // Only the no-catch path calls ActionFinished, after a 0.25 s pause.
        if (HasCaughtFish()) {
            isFishing = false;
        }
        else {
            yield return new WaitForSeconds(0.25f);
            isFishing = false;
            Managers.Character.ActionFinished();
        }
    }

    /// <summary>
    /// timer goes from 0 to 1 over timeInAir seconds, and the lift is sin(pi * t) * height. For
    /// example, at t = 0.5 the bait is the full height above the straight line, and the lift is 0
    /// at both ends. The loop stops at the last step with timer ≤ 1, so the end point may not be
    /// reached exactly.
    /// </summary>
    private IEnumerator MoveBait(Vector3 start, Vector3 end, float timeInAir, float height) {
        float timer = 0;
        float targetHeight;

        while (timer <= 1) {
            targetHeight = Mathf.Sin(Mathf.PI * timer) * height;
            Bait.position = Vector3.Lerp(start, end, timer) + Vector3.up * targetHeight;
            Bait.rotation = Quaternion.Euler(Vector3.zero);
            timer += Time.deltaTime / timeInAir;
            yield return null;
        }
    }

    private IEnumerator ReelIn() {
        characterAnimator.SetTrigger("StopFishing");
        Managers.Audio.PlaySound("REEL_SOUND");
        yield return new WaitForSeconds(1.45f);
        Managers.Audio.PlaySound("REEL_SOUND");
        yield return new WaitForSeconds(1.45f);
    }

    private IEnumerator CastBack() {
        yield return new WaitForSeconds(0.3f);
        // Freezes the animation for 0.45 s, then resumes it and ends the rod state.
        characterAnimator.speed = 0;
        yield return new WaitForSeconds(.45f);
        characterAnimator.speed = 1;
        characterAnimator.SetBool("UseRod", false);
    }

    private bool HasCaughtFish() {
        for (int i = 0; i < Bait.childCount; ++i) {
            if (Bait.GetChild(i).CompareTag("Fish")) {
                GameObject fish = Bait.GetChild(i).gameObject;
                // The fish is unparented from the bait before it is handed over.
                fish.transform.parent = null;
                Managers.Character.GotItem(fish);
                return true;
            }
        }
        return false;
    }

    private void ResetBait() {
        Bait.parent = BaitSpot;
        Bait.localPosition = Vector3.zero;
        Bait.localRotation = Quaternion.Euler(Vector3.zero);
        Bait.localScale = Vector3.one;
    }
    #endregion
}
