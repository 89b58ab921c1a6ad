/*
 * Keeps a feedback canvas hovering 1.75 units above the character at a fixed 45-degree tilt. It
 * resets the rotation and position every frame from a coroutine that runs until the object is
 * deactivated or destroyed.
 */
using System.Collections;
using UnityEngine;


public class FeedbackCanvasCorrector : MonoBehaviour {
    [SerializeField]
    private Transform CharacterTransform;

    private Transform _canvasTransform;
    private void Start() {
        StartCoroutine(CorrectCanvas());
    }

    private IEnumerator CorrectCanvas() {
        _canvasTransform = GetComponent<Transform>();
      
        while (true) {
            _canvasTransform.rotation = Quaternion.Euler(45, 0, 0);
            _canvasTransform.position = CharacterTransform.position + Vector3.up * 1.75f;
            yield return null;
        }
    }
}
