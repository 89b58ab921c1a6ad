/*
 * Runs the axe action: it finds the nearest tree around the character, walks up to it, plays the
 * chopping sequence and cuts it. Startup must run first to cache the transform, Rigidbody and
 * Animator. DoingAction is called when the search begins. ActionFinished is called on every end
 * path: no tree close enough, no wood left, or a finished cut.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Chopping : MonoBehaviour, IGameAction {

    private Transform characterTransform;
    private Rigidbody characterRigidbody;
    private Animator characterAnimator;

    #region Public Methods
    public void Startup(Transform characterTransform) {
        this.characterTransform = characterTransform;
        characterRigidbody = characterTransform.gameObject.GetComponent<Rigidbody>();
        characterAnimator = characterTransform.gameObject.GetComponent<Animator>();
    }

    public void Do() {
        string eventName = "USED_AXE";
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("AXE", true);
        AnalyticsHelper.CreateEvent(eventName, parameters);

        StartCoroutine(CheckSurroundingTrees());
    }
    #endregion

    #region Private Methods
    private IEnumerator CheckSurroundingTrees() {
        Managers.Character.DoingAction();
        // Trees are searched within 1.5 units but approached only within 1 unit of the tree's
        // transform. For example, a tree at 1.2 units is found, yet the action ends at once.
        var surroundingColliders = Physics.OverlapSphere(characterTransform.position, 1.5f);
        var tree = GetClosestTree(surroundingColliders);

        if (tree != null && Vector3.Distance(characterTransform.position, tree.gameObject.transform.position) <= 1f) {
            characterTransform.LookAt(new Vector3(tree.gameObject.transform.position.x, 1f, tree.gameObject.transform.position.z));
            characterAnimator.SetFloat("Speed", 1.5f);
            // The character moves forward at 1.5 every frame until it is 0.75 units or less from
            // the tree.
            while (Vector3.Distance(characterTransform.position, tree.gameObject.transform.position) > 0.75) {
                characterRigidbody.velocity = characterTransform.forward * 1.5f;
                yield return null;
            }
            characterAnimator.SetFloat("Speed", 0);
            characterRigidbody.velocity = Vector3.zero;
            // The cut runs as a separate coroutine, and this one ends here.
            StartCoroutine(CutTree(tree.gameObject.name, tree.transform));
            yield break;
        }
        else {
            Managers.Character.ActionFinished();
        }
    }

    private IEnumerator CutTree(string treeName, Transform tree) {
        // Energy is spent only when the tree still has wood.
        if (Managers.Trees.GetTree(treeName).IsWoodAvailable) {
            Managers.Energy.UseEnergy();
            characterAnimator.SetBool("UseAxe", true);
            // The animation runs about 4 seconds in all (0.67 + 1.33 + 1.33 + 0.67), with the
            // three chop sounds in between. Then it stops and the tree is cut.
            yield return new WaitForSeconds(.6666650f);
            Managers.Audio.PlaySound("WOOD_CHOP_SOUND_1");
            yield return new WaitForSeconds(1.333330f);
            Managers.Audio.PlaySound("WOOD_CHOP_SOUND_2");
            yield return new WaitForSeconds(1.333330f);
            Managers.Audio.PlaySound("WOOD_CHOP_SOUND_3");
            yield return new WaitForSeconds(.666665f);
            characterAnimator.SetBool("UseAxe", false);
            tree.GetComponent<TreeScript>().Cut();
            Managers.Character.ActionFinished();
        }
        else {
            Managers.HeadFeedback.ShowMessage(Managers.Language.Texts[TextKeys.NO_WOOD]);
            Managers.Character.ActionFinished();
        }
    }

    /// <summary>
    /// Returns null when no collider is tagged Tree. The first loop picks any tree so the second
    /// loop has a distance to compare against; a later tree replaces it only if strictly closer.
    /// </summary>
    private Collider GetClosestTree(Collider[] colliders) {
        Collider closestTree = null;
        Vector3 characterPos = characterTransform.position;

        foreach (Collider col in colliders) {
            if (col.gameObject.CompareTag("Tree")) { closestTree = col; break; }
        }

        foreach (Collider col in colliders) {
            if (col.gameObject.CompareTag("Tree") && Vector3.Distance(characterPos, col.transform.position) < Vector3.Distance(characterPos, closestTree.transform.position)) {
                closestTree = col;
            }
        }
        return closestTree;
    }
    #endregion
}
