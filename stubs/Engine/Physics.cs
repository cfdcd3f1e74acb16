// Stand-in for the game engine's (Unity's) physics, kept plain: rigid bodies with gravity and drag,
// colliders as world boxes (position plus local box; rotation and scale ignored; a mesh collider is
// one box around each triangle of its mesh), landing on top of
// solid boxes, collision and trigger messages, and ray casts against the boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Only two modes exist here; Unity also has Acceleration and VelocityChange.
    /// </summary>
    public enum ForceMode { Force, Impulse }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public float maxAngularVelocity = 7f;
        public Vector3 velocity;
        /// <summary>Spin is kept only; it does not move the body.</summary>
        public Vector3 angularVelocity;
        public bool useGravity = true;
        bool m_Kinematic;

        public bool isKinematic
        {
            get { return m_Kinematic; }
            set { if (value) { velocity = Vector3.zero; angularVelocity = Vector3.zero; } m_Kinematic = value; }
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (m_Kinematic) return;
            velocity = velocity + force / mass * (mode == ForceMode.Impulse ? 1f : Engine.FrameTime);
        }

        public void AddTorque(Vector3 torque)
        {
            if (!m_Kinematic) angularVelocity = angularVelocity + torque / mass * Engine.FrameTime;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;

        /// <summary>The local box, or false when there is none.</summary>
        internal virtual bool LocalBox(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }

        internal bool WorldBox(out Vector3 min, out Vector3 max)
        {
            if (!LocalBox(out min, out max)) return false;
            var p = transform.position;
            min = min + p; max = max + p;
            return true;
        }

        /// <summary>The boxes that collide: the one local box, or one around each triangle of a mesh.</summary>
        internal virtual IEnumerable<(Vector3 min, Vector3 max)> LocalBoxes()
        {
            if (LocalBox(out var min, out var max)) yield return (min, max);
        }

        internal IEnumerable<(Vector3 min, Vector3 max)> WorldBoxes()
        {
            var p = transform.position;
            foreach (var (min, max) in LocalBoxes()) yield return (min + p, max + p);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override bool LocalBox(out Vector3 min, out Vector3 max) { min = center - size * 0.5f; max = center + size * 0.5f; return true; }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        internal override bool LocalBox(out Vector3 min, out Vector3 max) { var e = Vector3.one * radius; min = center - e; max = center + e; return true; }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;

        internal override bool LocalBox(out Vector3 min, out Vector3 max)
        {
            min = max = Vector3.zero;
            if (sharedMesh == null || sharedMesh.vertices.Length == 0) return false;
            min = sharedMesh.bounds.min; max = sharedMesh.bounds.max;
            return true;
        }

        Vector3[] m_Vertices;
        int[] m_Triangles;
        List<(Vector3 min, Vector3 max)> m_Boxes = new List<(Vector3 min, Vector3 max)>();

        internal override IEnumerable<(Vector3 min, Vector3 max)> LocalBoxes()
        {
            if (sharedMesh == null) return Enumerable.Empty<(Vector3 min, Vector3 max)>();
            if (sharedMesh.vertices == m_Vertices && sharedMesh.triangles == m_Triangles) return m_Boxes;
            m_Vertices = sharedMesh.vertices;
            m_Triangles = sharedMesh.triangles;
            m_Boxes = new List<(Vector3 min, Vector3 max)>();
            for (int i = 0; i + 2 < m_Triangles.Length; i += 3)
            {
                Vector3 a = m_Vertices[m_Triangles[i]], b = m_Vertices[m_Triangles[i + 1]], c = m_Vertices[m_Triangles[i + 2]];
                m_Boxes.Add((new Vector3(Math.Min(a.x, Math.Min(b.x, c.x)), Math.Min(a.y, Math.Min(b.y, c.y)), Math.Min(a.z, Math.Min(b.z, c.z))),
                    new Vector3(Math.Max(a.x, Math.Max(b.x, c.x)), Math.Max(a.y, Math.Max(b.y, c.y)), Math.Max(a.z, Math.Max(b.z, c.z)))));
            }
            return m_Boxes;
        }
    }

    /// <summary>
    /// This carries only the other collider and its game object; Unity's Collision also gives
    /// contact points, impulse and relative velocity.
    /// </summary>
    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        const float Gravity = -9.81f;

        static List<Collider> Active()
        {
            return Engine.components.OfType<Collider>().Where(c => !c.destroyed && c.gameObject.activeInHierarchy).ToList();
        }

        internal static void Step(float dt)
        {
            var colliders = Active();
            var bodies = Engine.components.OfType<Rigidbody>().Where(b => !b.destroyed && b.gameObject.activeInHierarchy).ToList();
            foreach (var body in bodies.Where(b => !b.isKinematic))
            {
                if (body.useGravity) body.velocity.y += Gravity * dt;
                body.velocity = body.velocity * Math.Max(0f, 1f - body.drag * dt);
                var before = body.transform.position;
                // Apart from landing on a top in Land, a body moves straight through other
                // colliders; Unity's physics would push it out on every side.
                body.transform.position = before + body.velocity * dt;
                Land(body, before, colliders);
            }
            // Kinematic bodies count as moving here, so a kinematic body that meets a collider
            // without a body gets OnCollisionEnter; Unity sends collision messages only when at
            // least one non-kinematic body is involved.
            var moving = new HashSet<GameObject>(bodies.Select(b => b.gameObject));
            var now = new HashSet<(Collider, Collider)>();
            foreach (var a in colliders.Where(c => moving.Contains(c.gameObject)))
                foreach (var b in colliders)
                {
                    if (a.gameObject == b.gameObject || (moving.Contains(b.gameObject) && b.GetHashCode() < a.GetHashCode())) continue;
                    if (!a.WorldBox(out var amin, out var amax) || !b.WorldBox(out var bmin, out var bmax) || !Overlap(amin, amax, bmin, bmax)) continue;
                    if (!a.WorldBoxes().Any(ab => b.WorldBoxes().Any(bb => Overlap(ab.min, ab.max, bb.min, bb.max)))) continue;
                    var key = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
                    now.Add(key);
                    // A pair already touching in the last step gets no further message, and a pair
                    // that parts gets none either; Unity sends OnCollisionStay or OnTriggerStay
                    // each step and OnCollisionExit or OnTriggerExit on parting.
                    if (touching.Contains(key)) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessageQuiet("OnTriggerEnter", b);
                        b.gameObject.SendMessageQuiet("OnTriggerEnter", a);
                    }
                    else
                    {
                        a.gameObject.SendMessageQuiet("OnCollisionEnter", new Collision { collider = b });
                        b.gameObject.SendMessageQuiet("OnCollisionEnter", new Collision { collider = a });
                    }
                }
            touching.RemoveWhere(k => !now.Contains(k));
            touching.UnionWith(now);
        }

        /// <summary>A body that sinks into the top of a solid box from above is put on that top.</summary>
        static void Land(Rigidbody body, Vector3 before, List<Collider> colliders)
        {
            foreach (var own in body.GetComponents<Collider>())
            {
                if (own.isTrigger || !own.LocalBox(out var lmin, out var lmax)) continue;
                var pos = body.transform.position;
                float centre = before.y + (lmin.y + lmax.y) * 0.5f, bottom = pos.y + lmin.y;
                float best = float.NegativeInfinity;
                bool Under(Vector3 omin, Vector3 omax) { return pos.x + lmax.x >= omin.x && pos.x + lmin.x <= omax.x && pos.z + lmax.z >= omin.z && pos.z + lmin.z <= omax.z; }
                foreach (var other in colliders)
                {
                    if (other.gameObject == body.gameObject || other.isTrigger || !other.WorldBox(out var bmin, out var bmax) || !Under(bmin, bmax)) continue;
                    foreach (var (omin, omax) in other.WorldBoxes())
                        if (Under(omin, omax) && centre >= omax.y && bottom < omax.y && omax.y > best) best = omax.y;
                }
                if (best > float.NegativeInfinity)
                {
                    pos.y += best - bottom;
                    body.transform.position = pos;
                    if (body.velocity.y < 0) body.velocity.y = 0;
                }
            }
        }

        static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
        {
            const float e = 0.001f;
            return amin.x <= bmax.x + e && amax.x >= bmin.x - e && amin.y <= bmax.y + e && amax.y >= bmin.y - e && amin.z <= bmax.z + e && amax.z >= bmin.z - e;
        }

        /// <summary>True when the segment meets an active collider box that does not hold the origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            var d = direction.normalized;
            foreach (var c in Active())
            {
                if (!c.WorldBox(out var bmin, out var bmax) || !Hits(origin, d, maxDistance, bmin, bmax)) continue;
                foreach (var (min, max) in c.WorldBoxes())
                    if (!Inside(origin, min, max) && Hits(origin, d, maxDistance, min, max)) return true;
            }
            return false;
        }

        static bool Inside(Vector3 p, Vector3 min, Vector3 max)
        {
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
        }

        static bool Hits(Vector3 o, Vector3 d, float length, Vector3 min, Vector3 max)
        {
            float t0 = 0f, t1 = length;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-6f)
                {
                    if (os[i] < mins[i] || os[i] > maxs[i]) return false;
                    continue;
                }
                float a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
                t0 = Math.Max(t0, Math.Min(a, b));
                t1 = Math.Min(t1, Math.Max(a, b));
                if (t0 > t1) return false;
            }
            return true;
        }

        internal static void Reset() { touching.Clear(); }
    }
}
