// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// only what the game scripts call, run by the host loop in Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = GameObject.CopyTree(source, null, map);
            GameObject.CopyFields(map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.Join();
            return (T)map[original];
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            Engine.destroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool isActive = true;
        /// <summary>
        /// Any string is taken as a tag here; Unity throws a UnityException when the tag is not
        /// defined in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Join();
        }
        GameObject(string name, bool scene) { this.name = name; }

        internal void Join()
        {
            if (inScene) return;
            inScene = true;
            Engine.objects.Add(this);
            foreach (Transform child in transform.children) child.gameObject.Join();
        }

        void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        public bool activeSelf { get { return isActive; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool activeInHierarchy { get { return isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { isActive = value; }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null) AddComponent(need.type);
            // An object holds one Rigidbody at most: a second is refused with an error.
            if (typeof(Rigidbody).IsAssignableFrom(type) && GetComponent(typeof(Rigidbody)) != null)
            {
                Debug.Log("Can't add a second Rigidbody to " + name);
                return null;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component[] GetComponentsInChildren(Type type)
        {
            var found = new List<Component>();
            if (activeInHierarchy) Collect(type, found);
            return found.ToArray();
        }
        void Collect(Type type, List<Component> found)
        {
            if (!isActive || destroyed) return;
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            foreach (Transform child in transform.children) child.gameObject.Collect(type, found);
        }

        static IEnumerable<GameObject> Live()
        {
            foreach (GameObject g in Engine.objects.ToArray()) if (!g.destroyed && g.activeInHierarchy) yield return g;
        }
        public static GameObject Find(string name)
        {
            // The name is matched whole against each object's name; Unity also treats a name
            // containing '/' as a path through the hierarchy.
            foreach (GameObject g in Live()) if (g.name == name) return g;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any tag string is searched for here, and an unknown one gives null; Unity throws a
            // UnityException for a tag not defined in the project.
            foreach (GameObject g in Live()) if (g.tag == tag) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var found = new List<GameObject>();
            foreach (GameObject g in Live()) if (g.tag == tag) found.Add(g);
            return found.ToArray();
        }

        // Copies the hierarchy under source; map pairs every original object with its copy.
        internal static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false) { tag = source.tag, isActive = source.isActive };
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c.destroyed) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
                if (c is Transform t)
                {
                    copy.transform = (Transform)cc;
                    copy.transform.localPosition = t.localPosition;
                    copy.transform.localRotation = t.localRotation;
                    copy.transform.localScale = t.localScale;
                }
            }
            if (parent != null) copy.transform.SetParentLocal(parent);
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        internal static void CopyFields(Dictionary<Object, Object> map)
        {
            foreach (var pair in map)
            {
                if (!(pair.Key is Component) || pair.Key is Transform) continue;
                if (pair.Key is Behaviour b) ((Behaviour)pair.Value).enabled = b.enabled;
                for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
            if (value is Object[] array && Array.Exists(array, e => e != null && map.ContainsKey(e)))
            {
                var copies = (Object[])array.Clone();
                for (int i = 0; i < copies.Length; i++) copies[i] = (Object)Remap(copies[i], map);
                return copies;
            }
            return value;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } }
        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return go.GetComponentsInChildren(type); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Engine.Call> invokes = new List<Engine.Call>();

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Engine.Call { method = methodName, due = Time.time + time, repeat = repeatRate });
        }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(c => c.method == methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class WaitForSeconds
    {
        /// <summary>
        /// The seconds are dropped, so nothing can read them back; Unity suspends a coroutine for
        /// that many seconds of scaled time.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }
}
