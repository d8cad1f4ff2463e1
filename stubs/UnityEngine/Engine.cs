// Stand-in for the Unity engine: the frame loop and scene loading that the Unity player runs, for the
// console player (stubs/Player), and the small engine types that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float step = 0.02f;
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<(string clip, float volume)> sounds = new List<(string, float)>();
        public static string scene;
        public static bool quit;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static string level;
        static bool loading;
        static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float wait;
            public int frame;
        }

        // The current scene's objects go, statics stay; the scene's builder makes the new objects, then each
        // behaviour gets Awake.
        public static void Load(string name)
        {
            foreach (var g in objects.ToArray()) Kill(g);
            behaviours.Clear();
            routines.Clear();
            doomed.Clear();
            scene = name;
            loading = true;
            scenes[name]();
            loading = false;
            foreach (var b in behaviours.ToArray()) Wake(b);
        }

        // Takes a built object and its children out of the scene, to be instantiated later.
        public static GameObject Prefab(GameObject g)
        {
            foreach (var child in g.transform.children) Prefab(child.gameObject);
            objects.Remove(g);
            behaviours.RemoveAll(b => b.gameObject == g);
            return g;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step) && !quit; i++) Step();
        }

        // One frame: Start for new behaviours, Update for all, coroutines resumed, then Destroy and LoadLevel.
        public static void Step()
        {
            frame++;
            foreach (var b in behaviours.ToArray())
                if (!b.started && !b.destroyed)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in behaviours.ToArray())
                if (!b.destroyed) Call(b, "Update");
            foreach (var r in routines.ToArray())
            {
                if (r.frame == frame || (r.wait -= Time.deltaTime) > 1e-4f) continue;
                if (!Resume(r)) routines.Remove(r);
            }
            foreach (var o in doomed.ToArray()) Kill(o);
            doomed.Clear();
            behaviours.RemoveAll(b => b.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
            if (level != null)
            {
                var name = level;
                level = null;
                Load(name);
            }
        }

        internal static bool Resume(Routine r)
        {
            r.frame = frame;
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return false;
            }
            r.wait = r.steps.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (loading || b.awake) return;
            b.awake = true;
            Call(b, "Awake");
        }

        internal static void Call(MonoBehaviour b, string name)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                m?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void Kill(Object o)
        {
            if (o is GameObject g)
            {
                foreach (var child in g.transform.children.ToArray()) Kill(child.gameObject);
                g.transform.parent = null;
                foreach (var c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            else Object.Owner(o).components.Remove((Component)o);
            o.destroyed = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Fixed at 0.02 seconds of game time per frame, scaled by timeScale, unlike Unity, where
        /// deltaTime is the measured duration of the last frame.
        /// </summary>
        public static float deltaTime => Engine.step * timeScale;
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
        public static void LoadLevel(string name) => Engine.level = name;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class HideInInspector : Attribute { }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    // No sound device here: a played clip is recorded with its volume, for the player to show.
    public class AudioSource : Component
    {
        public float volume = 1;
        /// <summary>
        /// Nothing is played and the position is ignored; Unity instead creates a temporary object
        /// with an AudioSource at that point, which plays the clip and then destroys itself.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Engine.sounds.Add((clip?.name, volume));
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        /// <summary>
        /// Holds no rotation data in this stub, unlike Unity's identity, which is the unit
        /// quaternion with w = 1.
        /// </summary>
        public static Quaternion identity => default;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Random
    {
        public static System.Random generator = new System.Random();
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    // Setting isOn to a new value calls what the scene wired to onValueChanged, as in Unity.
    public class Toggle : Component
    {
        bool on;
        public Action<bool> onValueChanged;
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged?.Invoke(value);
            }
        }
    }
}
