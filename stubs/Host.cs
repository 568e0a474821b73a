// Host-side stand-in, not Unity's surface: it plays the engine's part for the example and the tests.
// It registers the scenes in build order and loads them, runs frames (Awake, OnEnable, Start, Update,
// coroutines, Invoke, Destroy), copies prefabs, presses keys, keeps what Application was asked and
// every line printed, and holds the host's settings for the ad stand-ins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using a.a;
using com.facebook.ads;
using Object = UnityEngine.Object;

namespace Stubs
{
    public static class Host
    {
        class Timer
        {
            internal GameObject owner;
            internal IEnumerator routine;
            internal double due;
            internal int frame;
            internal Action act;
        }

        static readonly List<(string name, Action build)> scenes = new();
        internal static readonly List<GameObject> objects = new();
        static readonly List<Timer> timers = new();
        static readonly HashSet<MonoBehaviour> awoken = new(), enabled = new(), started = new();
        static HashSet<KeyCode> pressed = new();
        internal static HashSet<KeyCode> keys = new();
        static int frame, pending = -1;
        static double time;
        static bool building;

        public static readonly List<string> Log = new(), OpenedUrls = new();
        public static int Quits, SceneIndex = -1;
        public static string SceneName => SceneIndex < 0 ? null : scenes[SceneIndex].name;
        // Settings of the ad stand-ins: the SDK start fails while NetworkOff; the next rewarded video ends so.
        public static bool NetworkOff;
        public static ShowResult NextVideo = ShowResult.Finished;

        /// <summary>
        /// A fresh engine: no scenes, objects, timers, prefs, opened URLs or ad state.
        /// </summary>
        public static void Reset()
        {
            foreach (var list in new IList[] { scenes, objects, timers, Log, OpenedUrls, AdSettings.testDevices })
                list.Clear();
            foreach (var set in new[] { awoken, enabled, started })
                set.Clear();
            pressed.Clear();
            PlayerPrefs.prefs.Clear();
            AdConfig.settings.Clear();
            AdConfig.loaded.Clear();
            AdConfig.listener = null;
            AdConfig.bannerShown = AdConfig.exitLoaded = false;
            Advertisement.gameId = null;
            Time.timeScale = 1;
            time = frame = Quits = 0;
            pending = SceneIndex = -1;
            NetworkOff = false;
            NextVideo = ShowResult.Finished;
        }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>
        /// Replaces the scene now: the old scene's objects go with their coroutines and invokes, then
        /// the new one is built and its objects get Awake and OnEnable, as a loaded scene's do.
        /// </summary>
        public static void Open(int index)
        {
            objects.Where(o => o.InScene).ToList().ForEach(Kill);
            SceneIndex = index;
            Print("Scene " + index + " loaded: " + SceneName);
            building = true;
            scenes[index].build();
            building = false;
            objects.Where(o => o.transform.parent == null).ToList().ForEach(Wake);
        }

        /// <summary>
        /// An object outside the scene: it gets no messages and no scene change destroys it.
        /// </summary>
        public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

        public static void Press(KeyCode key) => pressed.Add(key);

        public static T[] Find<T>() => objects.Where(o => o.InScene).SelectMany(o => o.components.OfType<T>()).ToArray();

        public static void Run(float seconds, float step = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0; i--)
                Step(step);
        }

        /// <summary>
        /// One frame of the given length: Start, Update, then the coroutines, invokes and destroys
        /// that are due; a scene asked for in the frame is loaded at its end.
        /// </summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.smoothDeltaTime = seconds * Time.timeScale;
            time += Time.smoothDeltaTime;
            (keys, pressed) = (pressed, keys);
            var live = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var m in live)
                if (Alive(m) && started.Add(m))
                    m.Send("Start");
            foreach (var m in live)
                if (Alive(m))
                    m.Send("Update");
            foreach (var t in timers.ToList())
                if (t.frame < frame && t.due <= time && timers.Remove(t))
                    t.act();
            keys.Clear();
            if (pending >= 0)
            {
                int index = pending;
                pending = -1;
                Open(index);
            }
        }

        internal static void Print(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        internal static void Load(int index, string name)
        {
            if (name != null)
                index = scenes.FindIndex(s => s.name == name);
            if (index < 0 || index >= scenes.Count)
                Print("Scene '" + (name ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings");
            else
                pending = index;
        }

        static bool Alive(MonoBehaviour m) => m.gameObject.InScene && m.gameObject.activeInHierarchy && awoken.Contains(m);

        /// <summary>
        /// Runs act on a later frame, once delay seconds of game time have passed; it is dropped when
        /// owner is destroyed first.
        /// </summary>
        internal static void Later(GameObject owner, float delay, Action act, IEnumerator routine = null) =>
            timers.Add(new Timer { owner = owner, due = time + delay, frame = frame, act = act, routine = routine });

        internal static void Resume(MonoBehaviour m, IEnumerator routine)
        {
            if (routine.MoveNext())
                Later(m.gameObject, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(m, routine), routine);
        }

        internal static void Stop(IEnumerator routine) => timers.RemoveAll(t => t.routine == routine);

        internal static void Wake(GameObject g)
        {
            if (building || !g.InScene || !g.activeInHierarchy)
                return;
            foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (awoken.Add(m))
                    m.Send("Awake");
                if (enabled.Add(m))
                    m.Send("OnEnable");
            }
            g.transform.children.ToList().ForEach(c => Wake(c.gameObject));
        }

        internal static void Sleep(GameObject g)
        {
            enabled.ExceptWith(g.components.OfType<MonoBehaviour>());
            g.transform.children.ForEach(c => Sleep(c.gameObject));
        }

        internal static void Kill(GameObject g)
        {
            if (g.destroyed)
                return;
            g.destroyed = true;
            g.transform.children.ToList().ForEach(c => Kill(c.gameObject));
            g.transform.parent?.children.Remove(g.transform);
            objects.Remove(g);
            timers.RemoveAll(t => t.owner == g);
        }

        /// <summary>
        /// Instantiate: copies the object with its children and components, points the copy's fields
        /// at the copy's own parts, places it and wakes it.
        /// </summary>
        internal static T Copy<T>(T original, Vector3? position) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            var source = original as GameObject ?? (original as Component).gameObject;
            var copy = Clone(source, map);
            foreach (var c in map.Values.OfType<Component>())
                Remap(c, map);
            copy.transform.parentT = null;
            copy.transform.localPosition = position ?? source.transform.position;
            copy.transform.angle = position == null ? source.transform.worldAngle : 0;
            Wake(copy);
            return (T)map[original];
        }

        static GameObject Clone(GameObject g, Dictionary<Object, Object> map)
        {
            var c = new GameObject(g.name) { activeSelf = g.activeSelf };
            map[g] = c;
            c.components.Clear();
            foreach (var k in g.components)
                c.components.Add((Component)(map[k] = k.Copy(c)));
            c.transform = c.GetComponent<Transform>();
            g.transform.children.ForEach(t => Clone(t.gameObject, map));
            return c;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var type = c.GetType(); type != null; type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(c);
                    if (value is IList list)
                    {
                        var copy = value is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
                        for (int i = 0; i < copy.Count; i++)
                            copy[i] = Map(copy[i], map);
                        f.SetValue(c, copy);
                    }
                    else
                        f.SetValue(c, Map(value, map));
                }
        }

        static object Map(object value, Dictionary<Object, Object> map) =>
            value is Object o && map.TryGetValue(o, out var copy) ? copy : value;
    }
}
