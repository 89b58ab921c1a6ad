/*
 * Fades a reward frame out over one second while sliding it to the right, then destroys it.
 */
using UnityEngine;
using System.Collections;

public class RewardFrame : MonoBehaviour {

    public void FadeOut()
    {
        StartCoroutine(FadeAndMove());
    }

    private IEnumerator FadeAndMove()
    {
        var group = GetComponent<CanvasGroup>();
        var animationTime = 1f;
        var timeElapsed = 0f;

        while (timeElapsed < animationTime)
        {
            // timeElapsed is normalised to the range 0 to 1, so alpha falls from 1 to 0. The slide
            // moves 3 units per frame.
            group.alpha = 1f - timeElapsed;
            transform.position += Vector3.right * 3f;

            timeElapsed += Time.deltaTime / animationTime;
            yield return new WaitForEndOfFrame();
        }

        Destroy(gameObject);
    }
	
}
