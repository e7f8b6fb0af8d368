// Stand-in for the engine's physics: bodies move by their velocity and gravity, colliders are
// spheres of half their largest scale, and overlaps send the collision and trigger messages.
// Also Camera rays and the NavMeshAgent that drives straight at its destination.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
        [NonSerialized] internal Vector3 force;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public void AddForce(Vector3 f) { force += f; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        /// <summary>
        /// The position is set at once here; Unity's MovePosition moves the body during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector3 p) { transform.position = p; }

        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            force = Vector3.zero;
            if (useGravity) velocity += new Vector3(0f, -9.81f, 0f) * dt;
            Vector3 move = velocity * dt;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) move.x = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) move.y = 0f;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) move.z = 0f;
            transform.position += move;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
        internal float radius { get { return transform.largestScale / 2f; } }

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() != null) return t.GetComponent<Rigidbody>();
                return null;
            }
        }
    }

    /// <summary>
    /// Every collider kind, box, capsule and mesh alike, is the same sphere of half the largest
    /// scale here; Unity gives each its own shape and size.
    /// </summary>
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class MeshCollider : Collider { }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        static readonly HashSet<Tuple<Collider, Collider>> ignored = new HashSet<Tuple<Collider, Collider>>();
        static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        internal static void Clear() { ignored.Clear(); touching.Clear(); }

        public static void IgnoreCollision(Collider collider1, Collider collider2) { IgnoreCollision(collider1, collider2, true); }
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
        {
            if (ignore) { ignored.Add(Tuple.Create(collider1, collider2)); ignored.Add(Tuple.Create(collider2, collider1)); }
            else { ignored.Remove(Tuple.Create(collider1, collider2)); ignored.Remove(Tuple.Create(collider2, collider1)); }
        }

        static List<T> Live<T>() where T : Component
        {
            var found = new List<T>();
            foreach (GameObject g in Engine.objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is T t && !c.destroyed && (!(c is Collider col) || col.enabled)) found.Add(t);
            return found;
        }

        internal static void Step(float dt)
        {
            foreach (Rigidbody body in Live<Rigidbody>()) body.Step(dt);
            List<Collider> colliders = Live<Collider>();
            foreach (var pair in new List<Tuple<Collider, Collider>>(touching))
                if (!colliders.Contains(pair.Item1) || !colliders.Contains(pair.Item2) || !Overlap(pair.Item1, pair.Item2))
                {
                    touching.Remove(pair);
                    if (pair.Item1.isTrigger || pair.Item2.isTrigger) Contact(pair.Item1, pair.Item2, "OnTriggerExit");
                }
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    var pair = Tuple.Create(a, b);
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (touching.Contains(pair) || ignored.Contains(pair) || (ra == null && rb == null) || ra == rb || !Overlap(a, b)) continue;
                    touching.Add(pair);
                    if (a.isTrigger || b.isTrigger) Contact(a, b, "OnTriggerEnter");
                    else Contact(a, b, "OnCollisionEnter");
                }
        }

        static bool Overlap(Collider a, Collider b)
        {
            return Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius;
        }

        static void Contact(Collider a, Collider b, string message)
        {
            bool trigger = message != "OnCollisionEnter";
            if (a.gameObject) Engine.Broadcast(a.gameObject, message, trigger ? (object)b : new Collision { collider = b });
            if (b.gameObject) Engine.Broadcast(b.gameObject, message, trigger ? (object)a : new Collision { collider = a });
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float nearest = float.MaxValue;
            foreach (Collider c in Live<Collider>())
            {
                Vector3 toCentre = c.transform.position - origin;
                float r = c.radius, along = Vector3.Dot(toCentre, d), miss = toCentre.sqrMagnitude - along * along;
                if (toCentre.magnitude <= r || along <= 0f || miss > r * r) continue;
                float t = along - Mathf.Sqrt(r * r - miss);
                if (t >= nearest) continue;
                nearest = t;
                hitInfo.point = origin + d * t;
                hitInfo.normal = (hitInfo.point - c.transform.position).normalized;
                hitInfo.distance = t;
                hitInfo.collider = c;
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f), aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((2f * position.x / Screen.width - 1f) * tan * aspect, (2f * position.y / Screen.height - 1f) * tan, 1f);
            // The ray starts at the camera's own position; Unity starts it on the camera's near
            // clip plane.
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        [NonSerialized] bool stopped, hasDestination;
        [NonSerialized] Vector3 target;

        public Vector3 destination { get { return target; } set { target = value; hasDestination = true; } }
        public void Stop(bool stopUpdates) { stopped = true; }
        public void Resume() { stopped = false; }

        void Update()
        {
            if (stopped || !hasDestination) return;
            Vector3 way = target - transform.position;
            way.y = 0f;
            if (way.magnitude < 1e-3f) return;
            // The agent moves at full speed and faces its way at once; Unity's agent follows a
            // path over the NavMesh, speeds up by its acceleration and turns by its angular speed.
            transform.position += way.normalized * Mathf.Min(speed * Time.deltaTime, way.magnitude);
            transform.rotation = Quaternion.LookRotation(way);
        }
    }
}
