// Stand-in for the Unity engine: scene loading (the host registers how each scene is built, as
// Unity's build settings list them) and Analytics (records each event and prints it).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static Scene active;
        static int pending = -1, framesToWait;
        /// <summary>How many frames an asynchronous load takes before its scene replaces this one.</summary>
        public static int asyncLoadFrames = 10;
        static AsyncOperation pendingOperation;

        /// <summary>The host lists the scenes in build order, each with the code that builds it.</summary>
        public static void Register(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
            PlayerLoop.FrameEnded -= OnFrameEnded;
            PlayerLoop.FrameEnded += OnFrameEnded;
        }

        public static Scene GetActiveScene() { return active; }
        public static int sceneCountInBuildSettings { get { return scenes.Count; } }

        static int IndexOf(string name) { return scenes.FindIndex(s => s.Key == name); }

        /// <summary>Replaces the scene's objects with the scene asked for, now.</summary>
        public static void LoadSceneNow(int index)
        {
            pending = -1;
            framesToWait = 0;
            PlayerLoop.Clear();
            active = new Scene { name = scenes[index].Key, buildIndex = index };
            PlayerLoop.loading = true;
            try { scenes[index].Value(); }
            finally { PlayerLoop.loading = false; }
            foreach (GameObject g in PlayerLoop.objects.ToArray())
                if (g.transform.parent == null && g.activeSelf) PlayerLoop.Activate(g);
            if (pendingOperation != null) { pendingOperation.isDone = true; pendingOperation = null; }
        }

        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; framesToWait = 0; }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(IndexOf(sceneName)); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
            framesToWait = asyncLoadFrames;
            return pendingOperation = new AsyncOperation();
        }

        static void OnFrameEnded() { if (pending >= 0 && framesToWait-- <= 0) LoadSceneNow(pending); }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled, TooManyItems, SizeLimitReached, TooManyRequests, InvalidData, UnsupportedPlatform }

    public static class Analytics
    {
        /// <summary>Every event sent, in order, with its parameters.</summary>
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> events = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            events.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
            var parts = new List<string>();
            foreach (var kv in eventData)
                parts.Add(kv.Key + "=" + (kv.Value is System.Collections.IEnumerable e && !(kv.Value is string) ? "[" + string.Join(",", Items(e)) + "]" : Convert.ToString(kv.Value)));
            Console.WriteLine("[analytics] " + customEventName + " " + string.Join(" ", parts));
            return AnalyticsResult.Ok;
        }

        static IEnumerable<string> Items(System.Collections.IEnumerable e) { foreach (object o in e) yield return Convert.ToString(o); }
    }
}
