// Stand-in for the Unity engine: plain physics (sphere, capsule and box colliders, rigidbody
// velocity, trigger messages, overlap, box check and raycast), Camera rays and Screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        /// <summary>
        /// This always gives the collider's own transform; Unity gives the attached rigidbody's
        /// transform when the collider has one.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Collider : Component
    {
        internal bool _enabled = true;
        public bool enabled { get { return _enabled; } set { _enabled = value; } }
        public bool isTrigger;
        public Vector3 center;
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        internal bool Live { get { return IsAlive() && _enabled && gameObject.activeInHierarchy; } }

        // Every shape is a segment (a to b) swollen by a radius, or an oriented box.
        internal virtual void Segment(out Vector3 a, out Vector3 b, out float r) { a = b = transform.TransformPoint(center); r = 0; }
        internal virtual bool IsBox { get { return false; } }

        internal Vector3 ClosestPoint(Vector3 p)
        {
            Segment(out Vector3 a, out Vector3 b, out float r);
            Vector3 c = Physics.ClosestOnSegment(a, b, p);
            Vector3 d = p - c;
            return d.magnitude <= r ? p : c + d.normalized * r;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override void Segment(out Vector3 a, out Vector3 b, out float r)
        {
            a = b = transform.TransformPoint(center);
            Vector3 s = transform.lossyScale;
            r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
        }
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;
        internal override void Segment(out Vector3 a, out Vector3 b, out float r)
        {
            Vector3 s = transform.lossyScale;
            float along = Mathf.Abs(s[direction]);
            r = radius * Mathf.Max(Mathf.Abs(s[(direction + 1) % 3]), Mathf.Abs(s[(direction + 2) % 3]));
            float half = Mathf.Max(0f, height * 0.5f * along - r);
            Vector3 axis = Vector3.zero; axis[direction] = 1f;
            Vector3 c = transform.TransformPoint(center), d = transform.rotation * axis * half;
            a = c - d; b = c + d;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override bool IsBox { get { return true; } }
        internal Vector3 HalfExtents { get { Vector3 s = transform.lossyScale; return new Vector3(Mathf.Abs(s.x * size.x), Mathf.Abs(s.y * size.y), Mathf.Abs(s.z * size.z)) * 0.5f; } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        /// <summary>
        /// Nothing here reads useGravity, and bodies are moved only by their velocity, with no
        /// gravity, drag or collision response, so solid colliders pass through each other, unlike
        /// Unity.
        /// </summary>
        public bool useGravity = true;
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static IEnumerable<Collider> All(int layerMask = -1)
        {
            foreach (GameObject g in PlayerLoop.objects.ToArray())
                if (!g.destroyed && (layerMask & (1 << g.layer)) != 0)
                    foreach (Component c in g.components) if (c is Collider col && col.Live) yield return col;
        }

        internal static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
        {
            Vector3 ab = b - a;
            float len = ab.sqrMagnitude;
            if (len < 1e-10f) return a;
            return a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
        }

        static Vector3 ClosestOnBox(Vector3 c, Quaternion rot, Vector3 half, Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(rot) * (p - c);
            l = new Vector3(Mathf.Clamp(l.x, -half.x, half.x), Mathf.Clamp(l.y, -half.y, half.y), Mathf.Clamp(l.z, -half.z, half.z));
            return c + rot * l;
        }

        static float SegmentDistance(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
        {
            float best = float.MaxValue;
            for (int i = 0; i <= 16; i++)
            {
                Vector3 p = Vector3.Lerp(a, b, i / 16f);
                best = Mathf.Min(best, (p - ClosestOnSegment(c, d, p)).magnitude);
            }
            return best;
        }

        static float BoxSegmentDistance(Vector3 c, Quaternion rot, Vector3 half, Vector3 a, Vector3 b)
        {
            float best = float.MaxValue;
            for (int i = 0; i <= 16; i++)
            {
                Vector3 p = Vector3.Lerp(a, b, i / 16f);
                best = Mathf.Min(best, (p - ClosestOnBox(c, rot, half, p)).magnitude);
            }
            return best;
        }

        static bool BoxesOverlap(Vector3 c1, Quaternion r1, Vector3 h1, Vector3 c2, Quaternion r2, Vector3 h2)
        {
            Vector3[] a = { r1 * Vector3.right, r1 * Vector3.up, r1 * Vector3.forward };
            Vector3[] b = { r2 * Vector3.right, r2 * Vector3.up, r2 * Vector3.forward };
            var axes = new List<Vector3>(a.Concat(b));
            foreach (Vector3 x in a) foreach (Vector3 y in b) { Vector3 n = Vector3.Cross(x, y); if (n.sqrMagnitude > 1e-6f) axes.Add(n.normalized); }
            Vector3 t = c2 - c1;
            foreach (Vector3 axis in axes)
            {
                float ra = 0, rb = 0;
                for (int i = 0; i < 3; i++) { ra += h1[i] * Mathf.Abs(Vector3.Dot(a[i], axis)); rb += h2[i] * Mathf.Abs(Vector3.Dot(b[i], axis)); }
                if (Mathf.Abs(Vector3.Dot(t, axis)) > ra + rb) return false;
            }
            return true;
        }

        static bool Overlaps(Collider x, Collider y)
        {
            if (x.IsBox && y.IsBox)
            {
                var bx = (BoxCollider)x; var by = (BoxCollider)y;
                return BoxesOverlap(bx.transform.TransformPoint(bx.center), bx.transform.rotation, bx.HalfExtents,
                    by.transform.TransformPoint(by.center), by.transform.rotation, by.HalfExtents);
            }
            if (x.IsBox) { Collider t = x; x = y; y = t; }
            x.Segment(out Vector3 a, out Vector3 b, out float r);
            if (y is BoxCollider box)
                return BoxSegmentDistance(box.transform.TransformPoint(box.center), box.transform.rotation, box.HalfExtents, a, b) <= r;
            y.Segment(out Vector3 c, out Vector3 d, out float r2);
            return SegmentDistance(a, b, c, d) <= r + r2;
        }

        /// <summary>Moves every rigidbody by its velocity and sends the trigger messages.</summary>
        internal static void Step(float dt)
        {
            foreach (GameObject g in PlayerLoop.objects.ToArray())
                if (g.activeInHierarchy && g.GetComponent<Rigidbody>() is Rigidbody rb && !rb.isKinematic && rb.velocity != Vector3.zero)
                    g.transform.position += rb.velocity * dt;
            List<Collider> all = All().ToList();
            Rigidbody[] bodies = all.Select(c => c.attachedRigidbody).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider x = all[i], y = all[j];
                    if (!x.isTrigger && !y.isTrigger) continue;
                    Rigidbody rx = bodies[i], ry = bodies[j];
                    if (rx == null && ry == null || rx == ry) continue;
                    if (Overlaps(x, y)) now.Add((x, y));
                }
            // Only enter and exit messages are sent; Unity also sends OnTriggerStay on every
            // physics step while a pair keeps overlapping, and it sends collision messages for
            // non-trigger pairs.
            foreach (var pair in now) if (!touching.Contains(pair)) Send(pair, "OnTriggerEnter");
            foreach (var pair in touching.ToArray()) if (!now.Contains(pair) && pair.Item1.Live && pair.Item2.Live) Send(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send((Collider, Collider) pair, string message)
        {
            Message(pair.Item1, pair.Item2, message);
            Message(pair.Item2, pair.Item1, message);
        }

        static void Message(Collider self, Collider other, string message)
        {
            if (!self.IsAlive() || !other.IsAlive()) return;
            var targets = new List<GameObject> { self.gameObject };
            Rigidbody rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) targets.Add(rb.gameObject);
            // Disabled scripts are skipped here, while Unity sends trigger messages to disabled
            // MonoBehaviours too.
            foreach (GameObject g in targets)
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour mb && mb._enabled && mb.awoken && mb.IsAlive()) PlayerLoop.Call(mb, message, other);
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, -1); }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            return All(layerMask).Where(c => c.IsBox
                ? BoxSegmentDistance(c.transform.TransformPoint(c.center), c.transform.rotation, ((BoxCollider)c).HalfExtents, position, position) <= radius
                : (c.ClosestPoint(position) - position).magnitude <= radius).ToArray();
        }

        public static bool CheckBox(Vector3 center, Vector3 halfExtents, Quaternion orientation, int layerMask)
        {
            foreach (Collider c in All(layerMask))
            {
                if (c is BoxCollider box)
                {
                    if (BoxesOverlap(center, orientation, halfExtents, box.transform.TransformPoint(box.center), box.transform.rotation, box.HalfExtents)) return true;
                }
                else
                {
                    c.Segment(out Vector3 a, out Vector3 b, out float r);
                    if (BoxSegmentDistance(center, orientation, halfExtents, a, b) <= r) return true;
                }
            }
            return false;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            bool found = false;
            foreach (Collider c in All(layerMask))
            {
                float t = RayDistance(ray, c);
                if (t >= 0 && t <= best) { best = t; found = true; hitInfo = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) }; }
            }
            return found;
        }

        /// <summary>
        /// An origin inside a box or a swept sphere gives distance 0 and counts as a hit; Unity's
        /// Raycast does not detect colliders that contain the ray's origin.
        /// </summary>
        static float RayDistance(Ray ray, Collider c)
        {
            if (c is BoxCollider box)
            {
                Quaternion inv = Quaternion.Inverse(box.transform.rotation);
                Vector3 o = inv * (ray.origin - box.transform.TransformPoint(box.center)), d = inv * ray.direction, h = box.HalfExtents;
                float tmin = 0, tmax = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    if (Mathf.Abs(d[i]) < 1e-8f) { if (Mathf.Abs(o[i]) > h[i]) return -1; continue; }
                    float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                    tmin = Mathf.Max(tmin, Mathf.Min(t1, t2)); tmax = Mathf.Min(tmax, Mathf.Max(t1, t2));
                    if (tmin > tmax) return -1;
                }
                return tmin;
            }
            c.Segment(out Vector3 a, out Vector3 b, out float r);
            float best = -1;
            // Capsules are tested as nine spheres along their segment, so distances near the
            // rounded sides are approximate, unlike Unity's exact test.
            for (int i = 0; i <= 8; i++)
            {
                Vector3 s = Vector3.Lerp(a, b, i / 8f), oc = ray.origin - s;
                float bq = Vector3.Dot(oc, ray.direction), cq = oc.sqrMagnitude - r * r, disc = bq * bq - cq;
                if (disc < 0) continue;
                float t = -bq - Mathf.Sqrt(disc);
                if (t < 0) t = 0;
                if (best < 0 || t < best) best = t;
            }
            return best;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public static Camera main
        {
            get
            {
                foreach (GameObject g in PlayerLoop.objects)
                    if (g.tag == "MainCamera" && !g.destroyed && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((position.x / Screen.width * 2f - 1f) * tan * aspect, (position.y / Screen.height * 2f - 1f) * tan, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float tan = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            // Points behind the camera give x and y of -1 here, while Unity still projects them
            // and returns a negative z.
            if (l.z <= 1e-5f) return new Vector3(-1, -1, l.z);
            return new Vector3((l.x / l.z / (tan * aspect) + 1f) * 0.5f * Screen.width, (l.y / l.z / tan + 1f) * 0.5f * Screen.height, l.z);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is a fixed 1280 by 720 that any code can assign; Unity reports the real
        /// window size, and its width and height are read-only.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }
}
