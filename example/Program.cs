// The host: does Unity's part for the game's scripts. It registers the scenes in build order,
// loads the first one, runs the frames and reads typed commands (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Load passes a name's position in this array as the build index, so the order must match
        /// the build order; "Loading" is index 0, and a name missing from the array gives -1.
        /// </summary>
        public static readonly string[] SceneNames =
            { "Loading", "MainScene", "JsonGen", "TestingScript", "ShopManagers", "ThirdManagers", "FourthManager", "FithManager" };

        /// <summary>Sets the folders and registers the scenes; call once before loading one.</summary>
        public static void Setup(string saveFolder, string dataFolder = null)
        {
            // Both the default for new threads and the current thread use the invariant culture,
            // so culture-sensitive number text and parsing do not follow the machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(saveFolder);
            Application.persistentDataPath = saveFolder;
            Application.dataPath = dataFolder ?? ProjectAssets();
            // Scenes are registered only when none are yet, so a second Setup call updates the
            // folders without registering twice.
            if (SceneManager.sceneCountInBuildSettings > 0) return;
            SceneManager.Register("Loading", Scenes.Loading);
            SceneManager.Register("MainScene", MainScene.Create);
            SceneManager.Register("JsonGen", Scenes.JsonGeneration);
            SceneManager.Register("TestingScript", Scenes.Testing);
            SceneManager.Register("ShopManagers", Scenes.ShopManagers);
            SceneManager.Register("ThirdManagers", Scenes.ThirdManagers);
            SceneManager.Register("FourthManager", Scenes.FourthManager);
            SceneManager.Register("FithManager", Scenes.FithManager);
        }

        /// <summary>Loads a scene of the example and runs its first second and a half.</summary>
        public static void Load(string scene)
        {
            SceneManager.LoadSceneNow(Array.IndexOf(SceneNames, scene));
            // Advancing the frame loop by 1.5 seconds lets the scene's Start and first updates run
            // before any command is read.
            PlayerLoop.Run(1.5f);
        }

        /// <summary>The project's Assets folder, found above the running program.</summary>
        public static string ProjectAssets()
        {
            // The search walks up from the program's folder to the filesystem root; the first
            // folder holding src/Assembly-CSharp.csproj gives its sibling Assets, so
            // /p/example/bin with /p/src/Assembly-CSharp.csproj yields /p/Assets.
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "src", "Assembly-CSharp.csproj")))
                    return Path.Combine(dir.FullName, "Assets");
            // With no project found, Assets is resolved against the current working directory.
            return Path.GetFullPath("Assets");
        }

        public static int Main(string[] args)
        {
            string save = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".island-game");
            string data = null, scene = "Loading";
            // Arguments are read as flag and value pairs: an unknown flag skips its value too, and
            // a flag in last place with no value is ignored.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--save") save = args[i + 1];
                else if (args[i] == "--data") data = args[i + 1];
                else if (args[i] == "--scene") scene = args[i + 1];
            }
            Setup(save, data);
            bool quit = false;
            // The handler only sets a flag, which the loop checks before reading each next line.
            Application.quitting += () => quit = true;
            Load(scene);
            string line;
            // The loop ends on a quit from the game, on end of input, or when Command returns
            // null; "quit" is printed after any of these.
            while (!quit && (line = Console.ReadLine()) != null)
            {
                string answer = Command(line);
                if (answer == null) break;
                Console.WriteLine(answer);
            }
            Console.WriteLine("quit");
            return 0;
        }

        /// <summary>Runs one typed command and returns its answer; null means quit.</summary>
        public static string Command(string line)
        {
            // Empty entries are dropped, so repeated spaces do not make empty words, and a blank
            // line answers with an empty string.
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            var ci = CultureInfo.InvariantCulture;
            switch (words[0])
            {
                case "click":
                    // nth counts from 1 among the shown, interactable buttons with that name, in
                    // object order: "click Buy 2" clicks the second one.
                    int nth = words.Length > 2 ? int.Parse(words[2], ci) : 1;
                    Button button = Buttons().Where(b => b.name == words[1]).Skip(nth - 1).FirstOrDefault();
                    if (button == null) return "no active button " + words[1];
                    button.onClick.Invoke();
                    // One frame runs after the click so its effects appear before the answer.
                    PlayerLoop.Frame();
                    return "clicked " + button.name;
                case "touch":
                case "hold":
                    var point = new Vector2(float.Parse(words[1], ci), float.Parse(words[2], ci));
                    // A plain touch uses zero seconds, so it is one pressed frame and then one
                    // released frame.
                    float seconds = words[0] == "hold" ? float.Parse(words[3], ci) : 0f;
                    Input.SetTouch(0, point);
                    PlayerLoop.Frame();
                    // Each pass re-presses the point and runs a frame, adding that frame's
                    // deltaTime, until the total reaches the requested seconds.
                    for (float t = Time.deltaTime; t < seconds; t += Time.deltaTime) { Input.SetTouch(0, point); PlayerLoop.Frame(); }
                    Input.ReleaseTouch(0);
                    PlayerLoop.Frame();
                    return words[0] == "touch" ? "touched" : "held";
                case "key":
                    // Escape is the only key name accepted.
                    if (words.Length < 2 || words[1] != "escape") return "unknown key";
                    Input.PressKey(KeyCode.Escape);
                    PlayerLoop.Frame();
                    return "pressed escape";
                case "wait":
                    PlayerLoop.Run(float.Parse(words[1], ci));
                    return "waited " + words[1];
                case "show":
                    return Show();
                case "pos":
                    // The words after pos are joined back, so names with spaces work.
                    string name = string.Join(" ", words.Skip(1));
                    // An active object with the name is preferred; an inactive one is used only
                    // when no active one exists.
                    GameObject go = PlayerLoop.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy)
                        ?? PlayerLoop.objects.FirstOrDefault(g => g.name == name);
                    if (go == null) return "no object " + name;
                    Vector3 p = go.transform.position;
                    // The screen position is added only when a main camera exists, rounded to
                    // whole pixels by Format.
                    string screen = Camera.main == null ? "" : " screen " + Format(Camera.main.WorldToScreenPoint(p));
                    return name + " " + p + screen;
                case "quit":
                    return null;
                default:
                    return "unknown command " + words[0];
            }
        }

        static string Format(Vector3 s) { return string.Format(CultureInfo.InvariantCulture, "{0:F0} {1:F0}", s.x, s.y); }

        static bool Shown(Component c)
        {
            // A component counts as shown only if its object is active in the hierarchy, it is
            // enabled when it is a Behaviour, and no Canvas on its object or any ancestor is
            // disabled.
            if (!c.gameObject.activeInHierarchy || (c is Behaviour b && !b.enabled)) return false;
            for (Transform t = c.transform; t != null; t = t.parent)
                foreach (Canvas canvas in t.GetComponents<Canvas>()) if (!canvas.enabled) return false;
            return true;
        }

        public static System.Collections.Generic.IEnumerable<Button> Buttons()
        {
            // The query is lazy: the object list is copied each time it is enumerated, and hidden
            // or non-interactable buttons are left out.
            return PlayerLoop.objects.ToArray().Select(g => g.GetComponent<Button>()).Where(b => b != null && Shown(b) && b.interactable);
        }

        /// <summary>The screen as text: each shown Text with its object's name, then each shown button.</summary>
        public static string Show()
        {
            // Texts with empty strings are skipped; each line pairs the Text's name with its
            // content.
            var lines = PlayerLoop.objects.ToArray().Select(g => g.GetComponent<Text>())
                .Where(t => t != null && Shown(t) && t.text.Length > 0).Select(t => t.name + ": " + t.text).ToList();
            lines.Add("buttons: " + string.Join(", ", Buttons().Select(b => b.name)));
            return string.Join(Environment.NewLine, lines);
        }
    }
}
