// Stand-in for Unity's 2D physics (Unity engine): box and circle colliders placed by their transforms; Physics2D's queries tested against the enabled colliders on active live objects; each frame a Rigidbody2D moves by its velocity, bounces off the colliders it runs into and sends OnCollisionEnter2D to both sides when a contact begins.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Each query and each step rebuilds world-space Shape2D outlines from the colliders' current
    /// transforms, so nothing is cached between calls and moving an object takes effect at once.
    /// Shape2D holds all the geometry: it tests containment by edge-side signs, overlap of two
    /// polygons by separating axes, circle contacts by closest points, and ray casts. Rigidbody2D's
    /// static constructor registers Simulate as a per-frame hook. Each step moves the bodies,
    /// reflects the velocity of every body that touches something, keys each collider pair by its
    /// two instance IDs, and reports only pairs that were not in the previous step's set.
    /// </summary>
    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }

        // The body the collider moves with: a Rigidbody2D on its object or the nearest parent.
        internal Rigidbody2D Body { get { return gameObject.GetComponentInParent<Rigidbody2D>(); } }

        internal abstract Shape2D Shape();
    }

    public sealed class BoxCollider2D : Collider2D
    {
        private Vector2 m_Size = Vector2.one;
        public Vector2 size { get { return m_Size; } set { m_Size = new Vector2(Math.Max(0f, value.x), Math.Max(0f, value.y)); } }

        internal override Shape2D Shape()
        {
            float hx = m_Size.x * 0.5f, hy = m_Size.y * 0.5f;
            Transform t = transform;
            Vector2[] c = {
                t.TransformPoint(new Vector3(offset.x - hx, offset.y - hy, 0f)), t.TransformPoint(new Vector3(offset.x + hx, offset.y - hy, 0f)),
                t.TransformPoint(new Vector3(offset.x + hx, offset.y + hy, 0f)), t.TransformPoint(new Vector3(offset.x - hx, offset.y + hy, 0f)) };
            return new Shape2D(this, t.TransformPoint(new Vector3(offset.x, offset.y, 0f)), 0f, c);
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        private float m_Radius = 0.5f;
        public float radius { get { return m_Radius; } set { m_Radius = Math.Max(0f, value); } }

        internal override Shape2D Shape()
        {
            Vector3 s = transform.lossyScale;
            return new Shape2D(this, transform.TransformPoint(new Vector3(offset.x, offset.y, 0f)), m_Radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)), null);
        }
    }

    /// <summary>
    /// Only a velocity is kept, with no mass, gravity, drag, body type or forces, so a body moves
    /// at a constant velocity until a bounce or game code changes it. In Unity, by contrast, a
    /// dynamic body falls under gravity by default.
    /// </summary>
    public sealed class Rigidbody2D : Component
    {
        /// <summary>
        /// The step runs from a per-frame hook using Time.deltaTime. Unity instead steps 2D physics
        /// at a fixed time step by default.
        /// </summary>
        static Rigidbody2D() { Runtime.AddUpdateHook(Physics2D.Simulate); }

        [NonSerialized] private Vector2 m_Velocity;
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
    }

    public struct ContactPoint2D
    {
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
    }

    // What one side of a contact is told about the other.
    public class Collision2D
    {
        internal Collider2D m_Collider;
        internal Rigidbody2D m_Rigidbody;
        internal ContactPoint2D[] m_Contacts;

        public Collider2D collider { get { return m_Collider; } }
        public GameObject gameObject { get { return m_Rigidbody != null ? m_Rigidbody.gameObject : m_Collider.gameObject; } }
        public Transform transform { get { return gameObject.transform; } }
        public ContactPoint2D[] contacts { get { return m_Contacts; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
    }

    // A collider's outline in world space: a convex polygon (corners) or a circle (radius).
    internal sealed class Shape2D
    {
        public readonly Collider2D Collider;
        public readonly Vector2 Center;
        public readonly float Radius;
        public readonly Vector2[] Corners;

        public Shape2D(Collider2D collider, Vector2 center, float radius, Vector2[] corners) { Collider = collider; Center = center; Radius = radius; Corners = corners; }

        private static float Cross(Vector2 a, Vector2 b) { return a.x * b.y - a.y * b.x; }
        private static float Dot(Vector2 a, Vector2 b) { return a.x * b.x + a.y * b.y; }
        private static float Length(Vector2 a) { return (float)Math.Sqrt(a.x * a.x + a.y * a.y); }
        private static Vector2 Unit(Vector2 a, Vector2 fallback) { float l = Length(a); return l > 1E-06f ? a / l : fallback; }

        public bool Contains(Vector2 p)
        {
            if (Corners == null) { Vector2 d = p - Center; return Dot(d, d) <= Radius * Radius; }
            int sign = 0;
            for (int i = 0; i < Corners.Length; i++)
            {
                float c = Cross(Corners[(i + 1) % Corners.Length] - Corners[i], p - Corners[i]);
                if (Math.Abs(c) < 1E-09f) continue;
                if (sign == 0) sign = Math.Sign(c);
                else if (Math.Sign(c) != sign) return false;
            }
            return true;
        }

        // The point of the outline (or, for a point inside, the point itself) nearest to p.
        public Vector2 Closest(Vector2 p)
        {
            if (Contains(p)) return p;
            if (Corners == null) return Center + Unit(p - Center, Vector2.right) * Radius;
            return Outline(p);
        }

        // The point of a polygon's outline nearest to p, wherever p lies.
        private Vector2 Outline(Vector2 p)
        {
            Vector2 best = Corners[0];
            float bestD = float.MaxValue;
            for (int i = 0; i < Corners.Length; i++)
            {
                Vector2 a = Corners[i], e = Corners[(i + 1) % Corners.Length] - a;
                float ee = Dot(e, e), t = ee > 0f ? Mathf.Clamp01(Dot(p - a, e) / ee) : 0f;
                Vector2 q = a + e * t, d = p - q;
                if (Dot(d, d) < bestD) { bestD = Dot(d, d); best = q; }
            }
            return best;
        }

        private void Project(Vector2 axis, out float min, out float max)
        {
            if (Corners == null) { float c = Dot(Center, axis); min = c - Radius; max = c + Radius; return; }
            min = float.MaxValue; max = float.MinValue;
            foreach (Vector2 p in Corners) { float v = Dot(p, axis); min = Math.Min(min, v); max = Math.Max(max, v); }
        }

        // Whether the two outlines touch; normal points from other towards this, point lies where they meet.
        public bool Touches(Shape2D other, out Vector2 normal, out Vector2 point)
        {
            normal = Vector2.zero; point = Vector2.zero;
            if (Corners == null && other.Corners == null)
            {
                Vector2 d = Center - other.Center;
                if (Length(d) > Radius + other.Radius) return false;
                normal = Unit(d, new Vector2(0f, 1f));
                point = other.Center + normal * other.Radius;
                return true;
            }
            if (Corners == null || other.Corners == null)
            {
                Shape2D circle = Corners == null ? this : other, poly = Corners == null ? other : this;
                Vector2 q = poly.Closest(circle.Center);
                bool inside = q == circle.Center;
                if (!inside && Length(circle.Center - q) > circle.Radius) return false;
                // A centre inside a polygon leaves it through the nearest side, as a contact solver pushes it out.
                if (inside) q = poly.Outline(circle.Center);
                Vector2 n = Unit(inside ? q - circle.Center : circle.Center - q, new Vector2(0f, 1f));
                normal = circle == this ? n : -n;
                point = q;
                return true;
            }
            float least = float.MaxValue;
            foreach (Shape2D s in new[] { this, other })
                for (int i = 0; i < s.Corners.Length; i++)
                {
                    Vector2 e = s.Corners[(i + 1) % s.Corners.Length] - s.Corners[i];
                    Vector2 axis = Unit(new Vector2(-e.y, e.x), Vector2.zero);
                    if (axis == Vector2.zero) continue;
                    float aMin, aMax, bMin, bMax;
                    Project(axis, out aMin, out aMax);
                    other.Project(axis, out bMin, out bMax);
                    float overlap = Math.Min(aMax, bMax) - Math.Max(aMin, bMin);
                    if (overlap < 0f) return false;
                    if (overlap < least) { least = overlap; normal = Dot(Center - other.Center, axis) < 0f ? -axis : axis; }
                }
            Vector2 sum = Vector2.zero;
            int count = 0;
            foreach (Vector2 p in Corners) if (other.Contains(p)) { sum += p; count++; }
            foreach (Vector2 p in other.Corners) if (Contains(p)) { sum += p; count++; }
            point = count > 0 ? sum / count : (Center + other.Center) * 0.5f;
            return true;
        }

        // Distance along the unit direction from origin to the outline (0 when origin is inside), or -1 for a miss.
        public float Cast(Vector2 origin, Vector2 dir, float maxDistance)
        {
            if (Contains(origin)) return 0f;
            float best = -1f;
            if (Corners == null)
            {
                Vector2 m = origin - Center;
                float b = Dot(m, dir), c = Dot(m, m) - Radius * Radius, disc = b * b - c;
                if (disc >= 0f) best = -b - (float)Math.Sqrt(disc);
            }
            else
                for (int i = 0; i < Corners.Length; i++)
                {
                    Vector2 a = Corners[i], e = Corners[(i + 1) % Corners.Length] - a;
                    float den = Cross(dir, e);
                    if (Math.Abs(den) < 1E-09f) continue;
                    float t = Cross(a - origin, e) / den, u = Cross(a - origin, dir) / den;
                    if (t >= 0f && u >= 0f && u <= 1f && (best < 0f || t < best)) best = t;
                }
            return best >= 0f && best <= maxDistance ? best : -1f;
        }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = -1;

        private static HashSet<long> s_Contacts = new HashSet<long>();

        // The enabled colliders on active live objects whose layer is in the mask.
        private static List<Shape2D> Shapes(int layerMask)
        {
            List<Shape2D> list = new List<Shape2D>();
            foreach (GameObject go in Runtime.AllLiveObjects())
            {
                if (((1 << go.layer) & layerMask) == 0 || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                {
                    Collider2D col = c as Collider2D;
                    if (col == null || col.m_Destroyed || !col.enabled) continue;
                    Shape2D s = col.Shape();
                    if (s != null) list.Add(s);
                }
            }
            return list;
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) { return OverlapCircleAll(point, radius, AllLayers); }
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            return Overlapping(new Shape2D(null, point, radius, null), layerMask);
        }

        public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB) { return OverlapAreaAll(pointA, pointB, AllLayers); }
        public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB, int layerMask)
        {
            float x0 = Math.Min(pointA.x, pointB.x), x1 = Math.Max(pointA.x, pointB.x), y0 = Math.Min(pointA.y, pointB.y), y1 = Math.Max(pointA.y, pointB.y);
            Vector2[] c = { new Vector2(x0, y0), new Vector2(x1, y0), new Vector2(x1, y1), new Vector2(x0, y1) };
            return Overlapping(new Shape2D(null, new Vector2((x0 + x1) * 0.5f, (y0 + y1) * 0.5f), 0f, c), layerMask);
        }

        private static Collider2D[] Overlapping(Shape2D area, int layerMask)
        {
            List<Collider2D> found = new List<Collider2D>();
            Vector2 n, p;
            foreach (Shape2D s in Shapes(layerMask))
                if (s.Touches(area, out n, out p)) found.Add(s.Collider);
            return found.ToArray();
        }

        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction) { return RaycastAll(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance) { return RaycastAll(origin, direction, distance, DefaultRaycastLayers); }
        // A zero direction tests the origin point alone. Hits come nearest first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            float len = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
            Vector2 dir = len > 0f ? direction / len : Vector2.zero;
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            foreach (Shape2D s in Shapes(layerMask))
            {
                float t = len > 0f ? s.Cast(origin, dir, distance) : s.Contains(origin) ? 0f : -1f;
                if (t >= 0f) hits.Add(new RaycastHit2D { collider = s.Collider, point = origin + dir * t, distance = t });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        // The project's layer collision matrix, as the game's code implies it: bullets pass through
        // one another; a locked bullet (LockBulletN) meets its own seat's lock copies (LockN) but
        // no fish and no other seat's copies; a plain bullet does not meet the lock copies.
        private static bool Ignored(int a, int b)
        {
            string na = LayerMask.LayerToName(a), nb = LayerMask.LayerToName(b);
            if (IsBullet(na) && IsBullet(nb)) return true;
            if (IsBullet(nb)) { string t = na; na = nb; nb = t; }
            if (!IsBullet(na)) return false;
            if (na == "Bullets") return nb.StartsWith("Lock");
            return nb == "Fishs" || (nb.StartsWith("Lock") && nb != "Lock" + na.Substring("LockBullet".Length));
        }
        private static bool IsBullet(string layer) { return layer == "Bullets" || layer.StartsWith("LockBullet"); }

        // One physics step, run once per frame after Update.
        internal static void Simulate()
        {
            float dt = Time.deltaTime;
            List<Rigidbody2D> bodies = new List<Rigidbody2D>();
            foreach (GameObject go in Runtime.AllLiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                {
                    Rigidbody2D rb = c as Rigidbody2D;
                    if (rb == null || rb.m_Destroyed) continue;
                    bodies.Add(rb);
                    if (rb.velocity != Vector2.zero) go.transform.position += (Vector3)(rb.velocity * dt);
                }
            }
            if (bodies.Count == 0) { s_Contacts.Clear(); return; }
            List<Shape2D> shapes = Shapes(AllLayers);
            Dictionary<Shape2D, Rigidbody2D> owner = new Dictionary<Shape2D, Rigidbody2D>();
            foreach (Shape2D s in shapes) owner[s] = s.Collider.Body;
            HashSet<long> now = new HashSet<long>();
            List<Collision2D[]> begun = new List<Collision2D[]>();
            foreach (Shape2D a in shapes)
            {
                Rigidbody2D ra = owner[a];
                if (ra == null) continue;
                foreach (Shape2D b in shapes)
                {
                    Rigidbody2D rb = owner[b];
                    if (a == b || (rb != null && rb == ra) || Ignored(a.Collider.gameObject.layer, b.Collider.gameObject.layer)) continue;
                    Vector2 normal, point;
                    if (!a.Touches(b, out normal, out point)) continue;
                    // A body moving into what it touches bounces off it.
                    float into = ra.velocity.x * normal.x + ra.velocity.y * normal.y;
                    // The full speed is kept and overlapping shapes are never pushed apart. In
                    // Unity, the solver separates penetrating colliders, and the bounce follows
                    // the physics material's bounciness, which is zero by default.
                    if (into < 0f) ra.velocity -= normal * (2f * into);
                    int ia = a.Collider.GetInstanceID(), ib = b.Collider.GetInstanceID();
                    long key = ia < ib ? ((long)ia << 32) | (uint)ib : ((long)ib << 32) | (uint)ia;
                    if (!now.Add(key) || s_Contacts.Contains(key)) continue;
                    begun.Add(new[] {
                        new Collision2D { m_Collider = b.Collider, m_Rigidbody = rb, m_Contacts = new[] { new ContactPoint2D { point = point, normal = normal } } },
                        new Collision2D { m_Collider = a.Collider, m_Rigidbody = ra, m_Contacts = new[] { new ContactPoint2D { point = point, normal = -normal } } } });
                }
            }
            s_Contacts = now;
            // Each side hears of the other: on the collider's object and on its body's object.
            foreach (Collision2D[] pair in begun)
                for (int i = 0; i < 2; i++)
                {
                    Collider2D mine = pair[1 - i].m_Collider;
                    Rigidbody2D body = pair[1 - i].m_Rigidbody;
                    Send(mine, mine, pair[i]);
                    if (body != null && body.gameObject != mine.gameObject) Send(body, mine, pair[i]);
                }
        }

        /// <summary>
        /// Only OnCollisionEnter2D is ever sent. Unlike Unity, no OnCollisionStay2D,
        /// OnCollisionExit2D or trigger messages are raised, and colliders have no isTrigger.
        /// </summary>
        private static void Send(Component target, Collider2D mine, Collision2D collision)
        {
            if (!Object.IsAlive(target) || !Object.IsAlive(mine) || !Object.IsAlive(collision.m_Collider)) return;
            foreach (Component c in target.gameObject.m_Components.ToArray())
                if (c is MonoBehaviour && !c.m_Destroyed) Runtime.CallMessage((MonoBehaviour)c, "OnCollisionEnter2D", collision);
        }
    }
}
