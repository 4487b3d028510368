// Stand-in for Unity's physics queries and bodies: colliders are world-space boxes (AABBs); rays and spheres are tested against them; trigger messages are sent when boxes meet or part; nothing is simulated.
using System;
using System.Collections.Generic;
namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        // a collider without its own shape is a point at its transform
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!bounds.IntersectRay(ray, out var d) || d > maxDistance) return false;
            hitInfo = Physics.MakeHit(this, ray, d); return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                var m = transform.localToWorldMatrix; var h = size * 0.5f; var b = new Bounds(m.MultiplyPoint3x4(center), Vector3.zero);
                for (int i = 0; i < 8; i++) b.Encapsulate(m.MultiplyPoint3x4(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z)));
                return b;
            }
        }
    }

    public class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }
        public override Bounds bounds { get { var s = transform.lossyScale; var r = radius * Mathf.Max(s.x, s.z); return new Bounds(transform.TransformPoint(center), new Vector3(r * 2, Mathf.Max(height * s.y, r * 2), r * 2)); } }
        // moves freely: nothing blocks the controller in this stand-in
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion; velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            // isGrounded is false after every move here; Unity sets it when the move ends touching
            // ground below.
            isGrounded = false; return collisionFlags = CollisionFlags.None;
        }
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider?.gameObject;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider?.gameObject;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            const float dt = 0.02f; // Unity's default fixed step
            // Velocity changes at once here; Unity adds forces at its next simulation step.
            velocity += mode switch { ForceMode.Force => force * dt / mass, ForceMode.Acceleration => force * dt, ForceMode.Impulse => force / mass, _ => force };
        }
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            var pos = transform.position; var dir = pos - explosionPosition; var dist = dir.magnitude;
            if (explosionRadius > 0 && dist > explosionRadius) return;
            var from = explosionPosition - Vector3.up * upwardsModifier; var push = (pos - from).normalized;
            var falloff = explosionRadius > 0 ? 1f - dist / explosionRadius : 1f;
            AddForce(push * explosionForce * falloff, mode);
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
    }

    public struct ColliderHit
    {
        internal ColliderHit(Collider c) { collider = c; instanceID = c.GetInstanceID(); }
        public int instanceID { get; }
        public Collider collider { get; }
    }

    public struct QueryParameters
    {
        public int layerMask;
        public QueryTriggerInteraction hitTriggers;
    }

    // the stand-in has one physics world; a scene value only names it
    public struct PhysicsScene : IEquatable<PhysicsScene>
    {
        internal int handle;
        public bool Equals(PhysicsScene o) => handle == o.handle;
        public override bool Equals(object o) => o is PhysicsScene p && Equals(p);
        public override int GetHashCode() => handle;
    }

    public struct OverlapSphereCommand
    {
        public Vector3 point { get; set; }
        public float radius { get; set; }
        public QueryParameters queryParameters;
        public PhysicsScene physicsScene { get; set; }
        public OverlapSphereCommand(Vector3 point, float radius, QueryParameters queryParameters) : this(Physics.defaultPhysicsScene, point, radius, queryParameters) { }
        public OverlapSphereCommand(PhysicsScene physicsScene, Vector3 point, float radius, QueryParameters queryParameters)
        { this.physicsScene = physicsScene; this.point = point; this.radius = radius; this.queryParameters = queryParameters; }
        // runs at once: results[i * maxHits ..] get command i's hits, the rest stay default
        public static Unity.Jobs.JobHandle ScheduleBatch(Unity.Collections.NativeArray<OverlapSphereCommand> commands, Unity.Collections.NativeArray<ColliderHit> results, int minCommandsPerJob, int maxHits, Unity.Jobs.JobHandle dependsOn = default)
        {
            // minCommandsPerJob is not read here; Unity uses it to split the batch across jobs.
            if (maxHits < 1 || results.Length < commands.Length * maxHits) throw new ArgumentException("results must hold commands.Length * maxHits entries");
            for (int i = 0; i < commands.Length; i++)
            {
                var c = commands[i]; int k = 0;
                for (int j = 0; j < maxHits; j++) results[i * maxHits + j] = default;
                foreach (var col in Physics.OverlapSphere(c.point, c.radius, c.queryParameters.layerMask, c.queryParameters.hitTriggers))
                { if (k >= maxHits) break; results[i * maxHits + k++] = new ColliderHit(col); }
            }
            // Hands back dependsOn unchanged, since the work is already done; Unity returns a new
            // handle for the scheduled job, which must complete before results are read.
            return dependsOn;
        }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
        public static bool queriesHitTriggers { get; set; } = true;
        public static PhysicsScene defaultPhysicsScene => default;

        static IEnumerable<Collider> Candidates(int layerMask, QueryTriggerInteraction q)
        {
            bool triggers = q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
            foreach (var c in Component.s_Components.ToArray())
                if (c is Collider col && !col.m_Dead && col.enabled && col.gameObject.activeInHierarchy && (layerMask & (1 << col.gameObject.layer)) != 0 && (triggers || !col.isTrigger))
                    yield return col;
        }
        internal static RaycastHit MakeHit(Collider c, Ray ray, float d)
        {
            var p = ray.GetPoint(d); var b = c.bounds; var rel = p - b.center; var e = b.extents; var n = Vector3.zero; float best = float.MaxValue;
            for (int i = 0; i < 3; i++) { var gap = e[i] - Math.Abs(rel[i]); if (gap < best) { best = gap; n = Vector3.zero; n[i] = rel[i] >= 0 ? 1 : -1; } }
            return new RaycastHit { point = p, distance = d, normal = n, collider = c };
        }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var hits = new List<RaycastHit>();
            foreach (var c in Candidates(layerMask, q)) if (c.bounds.IntersectRay(ray, out var d) && d <= maxDistance) hits.Add(MakeHit(c, ray, d));
            return hits.ToArray();
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            hitInfo = default; bool any = false;
            foreach (var h in RaycastAll(ray, maxDistance, layerMask, q)) if (!any || h.distance < hitInfo.distance) { hitInfo = h; any = true; }
            return any;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, q);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(new Ray(origin, direction), out _, maxDistance, layerMask, q);
        // Trigger messages, once a frame after FixedUpdate as Unity's physics step sends them: two colliders on two objects,
        // one a trigger and one with a Rigidbody or a CharacterController, whose bounds start, keep or stop overlapping get
        // OnTriggerEnter / OnTriggerStay / OnTriggerExit (the other collider) on each object's scripts. A pair that ends by a
        // collider switched off or destroyed gets no exit, as in Unity.
        static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();
        internal static void SendTriggerMessages()
        {
            var live = new List<Collider>(Candidates(AllLayers, QueryTriggerInteraction.Collide));
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && (HasBody(a) || HasBody(b)) && a.bounds.Intersects(b.bounds)) now.Add((a, b));
                }
            foreach (var p in now) Trigger(p, s_Touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in s_Touching) if (!now.Contains(p) && live.Contains(p.Item1) && live.Contains(p.Item2)) Trigger(p, "OnTriggerExit");
            s_Touching = now;
        }
        static bool HasBody(Collider c) => c is CharacterController || c.attachedRigidbody != null;
        static void Trigger((Collider a, Collider b) p, string message)
        {
            foreach (var m in p.a.GetComponents<MonoBehaviour>()) Lifecycle.Send(m, message, p.b);
            foreach (var m in p.b.GetComponents<MonoBehaviour>()) Lifecycle.Send(m, message, p.a);
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var r = new List<Collider>();
            foreach (var c in Candidates(layerMask, q)) if (c.bounds.SqrDistance(position) <= radius * radius) r.Add(c);
            return r.ToArray();
        }
    }
}
