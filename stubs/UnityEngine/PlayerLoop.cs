// Stand-in for the Unity engine: the player loop (frames, lifecycle messages, coroutines, Invoke,
// Destroy at the end of the frame) and Instantiate. The host calls Frame() to run one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static bool endOfFrame;
        /// <summary>While a scene is being built no Awake runs; the load wakes every object after.</summary>
        internal static bool loading;
        /// <summary>Run after each frame by the host's loop: scene loads wait here.</summary>
        public static event Action FrameEnded;

        internal class Invocation
        {
            public string method; public float time; public float repeat;
            public Invocation(string method, float time, float repeat) { this.method = method; this.time = time; this.repeat = repeat; }
        }

        internal static MethodInfo Find(Type type, string name, int parameters)
        {
            var key = (type, name, parameters);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                if (found != null) break;
            }
            return methods[key] = found;
        }

        internal static object Call(Component c, string name, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }

        internal static bool IsAwake(Behaviour b) { return b is MonoBehaviour mb && mb.awoken; }

        internal static void Awake(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awoken || loading) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb._enabled && mb.IsAlive() && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform._children.ToArray())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        internal static void Activate(GameObject go)
        {
            if (loading) return;
            foreach (GameObject g in Tree(go).ToList())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb)) continue;
                    if (!mb.awoken) Awake(mb);
                    else if (mb._enabled) Call(mb, "OnEnable");
                }
            }
        }

        internal static void Deactivate(GameObject go)
        {
            if (loading) return;
            foreach (GameObject g in Tree(go).ToList())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken)
                    {
                        if (mb._enabled && g._activeSelf) Call(mb, "OnDisable");
                        mb.StopAllCoroutines();
                    }
        }

        internal static void ScheduleDestroy(Object obj, float time) { pendingDestroys.Add(new KeyValuePair<Object, float>(obj, time)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (GameObject g in Tree(go).Reverse().ToList())
                {
                    foreach (Component c in g.components.ToArray()) DestroyComponent(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.SetParentInternal(null);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                mb.invokes.Clear();
                if (mb.awoken && mb._enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                Call(mb, "OnDestroy");
            }
            c.destroyed = true;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components) if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
            return list;
        }

        static bool Runs(MonoBehaviour mb) { return mb.IsAlive() && mb._enabled && mb.gameObject.activeInHierarchy; }

        /// <summary>One frame of the game: Start, FixedUpdate and physics, Update, Invoke, coroutines, end of frame.</summary>
        public static void Frame()
        {
            // Each call moves the clock forward by exactly Time.deltaTime, runs FixedUpdate once
            // and then runs one physics step of that length. Unity instead runs FixedUpdate zero
            // or more times per frame on its own fixed timestep, however long the frame took.
            Time.time += Time.deltaTime;
            Time.frameCount++;
            List<MonoBehaviour> all = Behaviours();
            foreach (MonoBehaviour mb in all)
                if (!mb.started && mb.awoken && Runs(mb))
                {
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator routine) mb.StartCoroutine(routine);
                }
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Runs(mb)) Call(mb, "FixedUpdate");
            Physics.Step(Time.deltaTime);
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Runs(mb)) Call(mb, "Update");
            foreach (MonoBehaviour mb in Behaviours())
                foreach (Invocation inv in mb.invokes.ToArray())
                {
                    if (inv.time > Time.time + 1e-4f || !mb.IsAlive()) continue;
                    if (inv.repeat > 0) inv.time += inv.repeat; else mb.invokes.Remove(inv);
                    Call(mb, inv.method);
                }
            RunCoroutines(false);
            foreach (MonoBehaviour mb in Behaviours()) if (mb.started && Runs(mb)) Call(mb, "LateUpdate");
            RunCoroutines(true);
            foreach (var pending in pendingDestroys.ToArray())
                if (pending.Value <= Time.time + 1e-4f) { pendingDestroys.Remove(pending); DestroyNow(pending.Key); }
            Input.EndFrame();
            FrameEnded?.Invoke();
        }

        static void RunCoroutines(bool atEndOfFrame)
        {
            endOfFrame = atEndOfFrame;
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb)
                    {
                        mb.coroutines.RemoveAll(co => co.done);
                        foreach (Coroutine co in mb.coroutines.ToArray())
                            if (!co.done && co.Ready(atEndOfFrame)) co.Step();
                    }
            endOfFrame = false;
        }

        /// <summary>Runs frames for that much game time.</summary>
        public static void Run(float seconds)
        {
            int frames = Mathf.RoundToInt(seconds / Time.deltaTime);
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Destroys every object at once, as a scene change does.</summary>
        public static void Clear()
        {
            foreach (GameObject g in objects.ToArray()) if (g.transform._parent is null) DestroyNow(g);
            objects.Clear();
            pendingDestroys.Clear();
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldPositionStays = false)
        {
            GameObject source = original is Component comp ? comp.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            if (copy.activeInHierarchy) Activate(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy._activeSelf = source._activeSelf;
            if (source.transform is RectTransform sourceRect)
            {
                var rect = new RectTransform { gameObject = copy, rect = sourceRect.rect };
                copy.components[0] = rect;
            }
            Transform st = source.transform, ct = copy.transform;
            ct._localPosition = st._localPosition; ct._localRotation = st._localRotation; ct._localScale = st._localScale;
            map[source] = copy; map[st] = ct;
            foreach (Component c in source.components.Skip(1))
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = copy;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in st._children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform._parent = ct;
                ct._children.Add(childCopy.transform);
            }
            return copy;
        }

        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || !engine && !JsonUtility.IsSerialized(f)) continue;
                    f.SetValue(to, Map(f.GetValue(from), map));
                }
            }
            if (from is Behaviour b) ((Behaviour)to)._enabled = b._enabled;
        }

        /// <summary>
        /// As in Unity, references to objects inside the copied tree are pointed at their copies.
        /// Here that happens only for direct fields and for arrays and List&lt;T&gt; holding such
        /// objects, and any List&lt;T&gt; is rebuilt. Other values are shared between the original
        /// and the clone, such as arrays of numbers or instances of serializable classes. Unity's
        /// Instantiate gives the clone its own copies of these.
        /// </summary>
        static object Map(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Map(item, map));
                return copy;
            }
            return value;
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        object waitFor;
        float resumeAt;
        int yieldFrame;
        bool yieldedAtEnd;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
        internal bool Holds(IEnumerator routine) { return stack.Contains(routine); }

        internal bool Ready(bool atEndOfFrame)
        {
            if (!owner.IsAlive()) { done = true; return false; }
            switch (waitFor)
            {
                case WaitForEndOfFrame _: return atEndOfFrame && (Time.frameCount > yieldFrame || !yieldedAtEnd);
                case WaitForSeconds _: return !atEndOfFrame && Time.time >= resumeAt - 1e-4f;
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                default: return !atEndOfFrame && Time.frameCount > yieldFrame;
            }
        }

        internal void Step()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (done) return;
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { done = true; return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitFor = y;
                yieldFrame = Time.frameCount;
                yieldedAtEnd = PlayerLoop.endOfFrame;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                return;
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Time.time, Time.deltaTime and Time.frameCount are writable fields that the host can set,
        /// and deltaTime never changes between frames. In Unity they are read-only properties, and
        /// deltaTime follows the real length of each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float time;
        public static int frameCount;
    }
}
