// The small scenes: the loading scene (build index 0), the one that writes the data files, and
// the JSON check. Each builds its objects as Unity would load them from the scene file.
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static class Scenes
    {
        public static void Loading()
        {
            var canvas = Build.Ui("LoadingCanvas", null);
            canvas.AddComponent<Canvas>();
            Text text = Build.Text("LoadingText", canvas.transform, "Loading...");
            Build.Set(new GameObject("LoadAssync").AddComponent<LoadAssync>(), "loadingText", text);
        }

        /// <summary>Runs JsonGen and SpanishJsonGen: their Start, then every Generate method Start leaves out.</summary>
        public static void JsonGeneration()
        {
            Directory.CreateDirectory(Path.Combine(Application.dataPath, "SpanishJsons"));
            var go = new GameObject("JsonGen");
            go.AddComponent<JsonGen>();
            go.AddComponent<SpanishJsonGen>();
            go.AddComponent<GenerateAll>();
        }

        public static void Testing()
        {
            new GameObject("TestingScript").AddComponent<TestingScript>();
        }
    }

    /// <summary>The scene's own button row: calls the generators that JsonGen's Start does not.</summary>
    public class GenerateAll : MonoBehaviour
    {
        void Start()
        {
            var english = GetComponent<JsonGen>();
            english.GenerateGameItemOffers();
            english.GenerateResourceOffers();
            english.GenerateBluePrintITemDataFile();
            english.GenerateGameItemDataFile();
            english.GenerateQuests();
            english.GenerateGameItemRewards();
            english.GenerateResourceRewards();
            var spanish = GetComponent<SpanishJsonGen>();
            spanish.GenerateGameItemOffers();
            spanish.GenerateResourceOffers();
            spanish.GenerateBluePrintITemDataFile();
            spanish.GenerateGameItemDataFile();
            spanish.GenerateQuests();
            Debug.Log("Data files written to " + Application.dataPath);
        }
    }
}
