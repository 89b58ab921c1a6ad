// The small scenes: the loading scene (build index 0), the one that writes the data files, and
// the JSON check. Each builds its objects as Unity would load them from the scene file.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

        // The partial boots: each class's object carries the managers its RequireComponent lists,
        // set up with the same references as those of the Managers object of MainScene, which
        // such a scene holds too because the managers read Managers' statics.
        public static void ShopManagers()
        {
            MainScene.Create();
            var go = new GameObject("ShopManagers");
            go.AddComponent<ResourcesManager>();
            go.AddComponent<ShopUIManager>();
            go.AddComponent<ShopManagers>();
            Configure(go);
            Build.Set(go.GetComponent<ShopManagers>(), "shopUiController", go.GetComponent<ShopUIManager>());
        }

        public static void ThirdManagers()
        {
            GameObject go = Partial<ThirdManagers>();
            Configure(go);
            // Its own spawn handler fills spawn points of its own, beside those of Managers.
            foreach (var holder in new[] { (typeof(InsectSpawnFactory), "InsectSpawnPointsHolder"), (typeof(FishSpawnFactory), "FishSpawnPointsHolder"), (typeof(ItemSpawnFactory), "ItemSpawnPointsHolder") })
            {
                Component factory = go.GetComponent(holder.Item1);
                FieldInfo field = factory.GetType().GetField(holder.Item2, BindingFlags.Instance | BindingFlags.NonPublic);
                field.SetValue(factory, UnityEngine.Object.Instantiate((Transform)field.GetValue(factory)));
            }
        }
        public static void FourthManager() { Configure(Partial<FourthManager>()); }
        public static void FithManager() { Configure(Partial<FithManager>()); }

        static GameObject Partial<T>() where T : Component
        {
            MainScene.Create();
            var go = new GameObject(typeof(T).Name);
            go.AddComponent<T>();
            return go;
        }

        /// <summary>Gives each component the serialized values of its twin on the Managers or UIManagers object.</summary>
        static void Configure(GameObject go)
        {
            var sources = new[] { GameObject.Find("Managers"), GameObject.Find("UIManagers") };
            foreach (Component target in go.GetComponents<Component>())
            {
                GameObject from = sources.FirstOrDefault(s => s.GetComponent(target.GetType()) != null);
                if (from == null || target is Transform) continue;
                Component source = from.GetComponent(target.GetType());
                for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!JsonUtility.IsSerialized(f)) continue;
                        object value = f.GetValue(source);
                        if (value is Component c && c.gameObject == from) value = go.GetComponent(c.GetType());
                        f.SetValue(target, value);
                    }
            }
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
            english.GenerateBlueprintItemDataFile();
            english.GenerateGameItemDataFile();
            english.GenerateQuests();
            english.GenerateGameItemRewards();
            english.GenerateResourceRewards();
            var spanish = GetComponent<SpanishJsonGen>();
            spanish.GenerateGameItemOffers();
            spanish.GenerateResourceOffers();
            spanish.GenerateBlueprintItemDataFile();
            spanish.GenerateGameItemDataFile();
            spanish.GenerateQuests();
            Debug.Log("Data files written to " + Application.dataPath);
        }
    }
}
