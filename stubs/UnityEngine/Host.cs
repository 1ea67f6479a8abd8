// Stand-in for the Unity player's loop. This class is not Unity's API: it is the host surface that
// example/ and tests/ use to register levels and prefabs, run frames of 1/60 s and read what the
// engine prints (Debug.Log, levels loaded, URLs opened, Quit, sounds started, script exceptions).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Every frame is exactly 1/60 s, whereas Unity frame times vary.
        /// </summary>
        public const float FrameTime = 1f / 60f;
        public static TextWriter Out = Console.Out;
        public static string Level { get; private set; }

        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();
        internal static string pendingLevel;
        internal static int frame, levelFrame;
        static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<GameObject, double>> doomed = new List<KeyValuePair<GameObject, double>>();

        internal static double Now { get { return frame / 60.0; } }

        /// <summary>Every live object, active or not, in the order they were made.</summary>
        public static GameObject[] Objects { get { return Live.ToArray(); } }

        public static void Print(string line)
        {
            Out.WriteLine(line);
        }

        public static void AddLevel(string name, Action build)
        {
            levels[name] = build;
        }

        /// <summary>Takes the object (and its children) out of the scene and keeps it as a prefab.</summary>
        public static void AddPrefab(GameObject prefab)
        {
            Drop(prefab);
            Prefabs[prefab.name] = prefab;
        }

        /// <summary>Empties the scene and puts time, input, PlayerPrefs, sound and Random back to a fresh start.</summary>
        public static void Reset(int seed = 0)
        {
            Live.Clear();
            routines.Clear();
            doomed.Clear();
            pendingLevel = Level = null;
            frame = levelFrame = 0;
            PlayerPrefs.values.Clear();
            AudioListener.pause = false;
            Random.rng = new System.Random(seed);
            LeanTween.tweens.Clear();
        }

        /// <summary>Loads a level at once, as at the start of the game.</summary>
        public static void Load(string level)
        {
            pendingLevel = level;
            LoadPending();
        }

        /// <summary>Runs one frame, with a tap or a key press during it and an action in the physics and input step.</summary>
        public static void Frame(bool tap = false, KeyCode key = KeyCode.None, Action during = null)
        {
            frame++;
            Input.tap = tap;
            Input.key = key;
            for (var fresh = Fresh(); fresh.Count > 0; fresh = Fresh())
            {
                foreach (MonoBehaviour b in fresh)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            // FixedUpdate runs exactly once per frame here. Unity runs it on its own fixed step,
            // 0.02 s by default, zero or more times a frame.
            Each("FixedUpdate");
            if (during != null)
            {
                Guard(during);
            }
            Each("Update");
            LeanTween.update();
            foreach (Routine r in routines.ToArray())
            {
                r.Resume();
            }
            Each("LateUpdate");
            foreach (AudioSource s in Live.SelectMany(g => g.GetComponents<AudioSource>()))
            {
                s.Advance(FrameTime);
            }
            foreach (var d in doomed.Where(d => d.Value <= Now + 1e-6).ToList())
            {
                doomed.Remove(d);
                Remove(d.Key);
            }
            LoadPending();
            Input.tap = false;
            Input.key = KeyCode.None;
        }

        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                // Only the exception's type and message are printed, while Unity's log also
                // carries the stack trace, and the frame goes on with the next script.
                Print(e.GetType().Name + ": " + e.Message);
            }
        }

        internal static void Doom(GameObject g, double delay)
        {
            doomed.Add(new KeyValuePair<GameObject, double>(g, Now + delay));
        }

        internal static void Remove(GameObject g)
        {
            g.transform.parent = null;
            Drop(g);
        }

        static void Drop(GameObject g)
        {
            g.destroyed = true;
            Live.Remove(g);
            foreach (Transform child in g.transform)
            {
                Drop(child.gameObject);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Routine r = new Routine { owner = owner, routine = routine };
            routines.Add(r);
            r.Step();
        }

        static List<MonoBehaviour> Fresh()
        {
            return Behaviours().Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy).ToList();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Live.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
        }

        static void Each(string method)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.destroyed)
                {
                    Call(b, method);
                }
            }
        }

        static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null)
            {
                Guard(() => m.Invoke(b, null));
            }
        }

        static void LoadPending()
        {
            string name = pendingLevel;
            pendingLevel = null;
            if (name == null)
            {
                return;
            }
            string level = levels.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
            if (level == null)
            {
                Print("Level '" + name + "' couldn't be loaded");
                return;
            }
            foreach (GameObject g in Live.Where(g => g.transform.parent == null && !g.kept).ToList())
            {
                Remove(g);
            }
            levelFrame = frame;
            Level = level;
            Print("level loaded: " + level);
            levels[level]();
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            double wake;
            int after;

            public void Resume()
            {
                if (owner.gameObject.destroyed || !owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(this);
                }
                else if (frame > after && Now + 1e-6 >= wake)
                {
                    Step();
                }
            }

            public void Step()
            {
                bool more = false;
                Guard(() => more = routine.MoveNext());
                if (!more)
                {
                    routines.Remove(this);
                    return;
                }
                WaitForSeconds w = routine.Current as WaitForSeconds;
                // WaitForSeconds is the only yield value handled. Anything else, including a
                // nested coroutine, resumes on the next frame. Unity instead waits for a yielded
                // coroutine to finish.
                wake = Now + (w == null ? 0 : w.seconds);
                after = frame;
            }
        }
    }
}
