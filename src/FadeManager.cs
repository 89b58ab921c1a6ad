/*
 * Fades a full-screen image between clear and black using coroutines. Each fade moves the current
 * colour a fraction of the way every frame until alpha is within 0.01 of the target, then snaps to
 * it. The shared _fade flag ends the loop. Start activates the image and fades it out once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FadeManager : MonoBehaviour, IGameManager
{
    [SerializeField]
    private Image fadeImage;

    private bool _fade = true;

    public ManagerStatus status { get; private set; }

    public void Startup()
    {
        status = ManagerStatus.Initializing;

        status = ManagerStatus.Started;
    }

    public void PostStartup()
    {
        status = ManagerStatus.Ready;
    }

    public void TransparentFade()
    {
        StartCoroutine(FadeToTransparent());
    }

    public void BlackFade()
    {
        StartCoroutine(FadeToBlack());
    }

    public void Transition()
    {
        StartCoroutine(FadeTransition());
    }

    public IEnumerator FadeToTransparent()
    {
        _fade = true;
        while (_fade)
        {
            // With t = deltaTime × 1.75, each frame at 60 fps closes about 2.9% of the remaining
            // gap. Alpha falls from 1 to 0.01 in roughly 155 frames, about 2.6 seconds.
            fadeImage.color = Color.Lerp(fadeImage.color, Color.clear, Time.deltaTime * 1.75f);
            if (fadeImage.color.a <= 0.01f)
            {
                fadeImage.color = Color.clear;
                _fade = false;
            }
            yield return new WaitForEndOfFrame();
        }
        fadeImage.gameObject.SetActive(false);
    }

    public IEnumerator FadeToBlack()
    {
        fadeImage.gameObject.SetActive(true);
        _fade = true;
        while (_fade)
        {
            fadeImage.color = Color.Lerp(fadeImage.color, Color.black, Time.deltaTime * 1.75f);
            if (fadeImage.color.a >= 0.99f)
            {
                fadeImage.color = Color.black;
                _fade = false;
            }
            yield return new WaitForEndOfFrame();
        }
    }

    public IEnumerator FadeTransition()
    {
        // Waits for full black, pauses half a second, then starts the fade back without waiting
        // for it to finish.
        yield return StartCoroutine(FadeToBlack());
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(FadeToTransparent());

    }

    void Start()
    {
        fadeImage.gameObject.SetActive(true);
        TransparentFade();
    }
}
