/*
 * Once Animate is called, a coroutine loops once per frame without end, pulsing the object's scale
 * and height together and spinning it.
 */
using System.Collections;
using UnityEngine;

public class AnimateCollectable : MonoBehaviour {
    public void Animate() {
        StartCoroutine(Animation());
    }
    private IEnumerator Animation() {
        while (true) {
            // PingPong yields 0 to 0.45, so scale swings between 0.4 and 0.55 and height between
            // 1.4 and 1.55.
            float scaleFactor = (Mathf.PingPong(Time.time * 0.75f, 0.45f) + 1.2f) / 3;
            float newHeight = scaleFactor;
            transform.localScale = Vector3.one * scaleFactor;

            transform.position = new Vector3(transform.position.x,
            newHeight + 1, transform.position.z);
            transform.Rotate(0, 0, 1);
            yield return null;
        }
    }
}
