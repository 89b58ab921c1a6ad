using AppodealAds.Unity.Api;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadAssync : MonoBehaviour
{
    [SerializeField]
    private Text loadingText;
    private AsyncOperation assyncLoad;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadAssyncScene());
    }

    //Coroutine for initial loading
    IEnumerator LoadAssyncScene()
    {

        const string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.initialize(appKey, 129);

        assyncLoad = SceneManager.LoadSceneAsync("MainScene");

        // Loops forever; the default single-mode scene load unloads this scene once MainScene is
        // ready, which destroys this object and ends the coroutine. Alpha rises and falls between
        // 0 and 1, e.g. 1.5s gives 0.5.
        while (true)
        {
            //change text color, as loading indicator
            loadingText.color = new Color(loadingText.color.r, loadingText.color.g, loadingText.color.b, Mathf.PingPong(Time.time, 1));
            yield return null;
        }
    }
}
