// Stand-in for the Unity engine (UnityEngine.dll), which can't be had here: only the members that the
// game's scripts call, plus what the console player (stubs/Player) needs to build scenes and run frames.
// Not Unity: a position is a plain offset from the parent (no rotation or scale in the hierarchy), and
// there is no rendering, physics or sound device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (Gone(a) && Gone(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        static bool Gone(Object o) => o is null || o.destroyed;
        internal static GameObject Owner(Object o) => o as GameObject ?? ((Component)o).gameObject;

        // Clones the object with its children and components; public fields are copied, and those that point
        // inside the clone are pointed at the clone's part. Returns the clone of what it was given.
        public static Object Instantiate(Object original)
        {
            var map = new Dictionary<Object, Object>();
            Copy(Owner(original), map, null).name += "(Clone)";
            foreach (var (from, to) in map)
                if (to is Component)
                    foreach (var f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    {
                        var v = f.GetValue(from);
                        f.SetValue(to, v is Object o && map.TryGetValue(o, out var m) ? m : v);
                    }
            foreach (var b in map.Values.OfType<MonoBehaviour>()) Engine.Wake(b);
            return map[original];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = Instantiate(original);
            Owner(clone).transform.position = position;
            return clone;
        }

        static GameObject Copy(GameObject from, Dictionary<Object, Object> map, Transform parent)
        {
            var g = new GameObject(from.name);
            map[from] = g;
            foreach (var c in from.components) map[c] = g.AddComponent(c.GetType(), false);
            g.transform.parent = parent;
            foreach (var child in from.transform.children) Copy(child.gameObject, map, g.transform);
            return g;
        }

        // Takes effect at the end of the frame.
        public static void Destroy(Object o) => Engine.doomed.Add(o);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            AddComponent(typeof(Transform));
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // A Transform (or RectTransform) takes the place of the one the object has.
        public Component AddComponent(Type type, bool wake = true)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            if (c is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Engine.behaviours.Add(b);
                if (wake) Engine.Wake(b);
            }
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public void SendMessage(string method)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(b, method);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        // Runs the routine up to its first yield now, then on from frame to frame.
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            var r = new Engine.Routine { owner = this, steps = routine };
            if (Engine.Resume(r)) Engine.routines.Add(r);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        // Keeps the world position, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var p = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
    }

    public class RectTransform : Transform { }
}
