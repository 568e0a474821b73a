// Stand-in for the Unity engine's scripting surface (UnityEngine, UnityEngine.UI,
// UnityEngine.SceneManagement, UnityEngine.EventSystems and the Android Java bridge types): only what
// src/ calls, run by Stubs.Host. No rendering, physics or scene files; transforms turn about Z only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Stubs;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// In this stub, Destroy hands a GameObject to Host.Kill on a later Step. A component
        /// argument fails the cast when that timer runs, whereas Unity would destroy just the
        /// component. Unity also destroys at the end of the current frame rather than on the next
        /// one.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Host.Later(null, t, () => Host.Kill((GameObject)obj));

        public static T Instantiate<T>(T original) where T : Object => Host.Copy(original, null);

        /// <summary>
        /// The rotation argument is ignored and the copy's turn is set to zero, unlike Unity, which
        /// gives the copy that rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Host.Copy(original, position);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new();
        internal bool prefab, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; internal set; }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.InScene);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                Host.Wake(this);
            else
                Host.Sleep(this);
        }

        /// <summary>
        /// A RectTransform takes the place of the Transform, as on a UI object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            if (c is RectTransform r)
            {
                components.Remove(transform);
                transform = r;
            }
            components.Add(c);
            Host.Wake(this);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Returns nothing in this stub, unlike Unity, which returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(this, routine);

        public void StopCoroutine(IEnumerator routine) => Host.Stop(routine);

        public void Invoke(string methodName, float time) => Host.Later(gameObject, time, () => Send(methodName));

        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new();
        // The local turn about Z, in degrees.
        internal float angle;

        /// <summary>
        /// Setting it keeps the world position and turn.
        /// </summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                var (p, a) = (position, worldAngle);
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                position = p;
                angle = a - (value?.worldAngle ?? 0);
            }
        }

        internal float worldAngle => angle + (parentT?.worldAngle ?? 0);

        public Vector3 localPosition { get; set; }

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.position + Turn(localPosition, parentT.worldAngle);
            set => localPosition = parentT == null ? value : Turn(value - parentT.position, -parentT.worldAngle);
        }

        public Vector3 right
        {
            get => Turn(Vector3.right, worldAngle);
            set => angle = (float)(Math.Atan2(value.y, value.x) * 180 / Math.PI) - (parentT?.worldAngle ?? 0);
        }

        public Vector3 eulerAngles => new Vector3(0, 0, (worldAngle % 360 + 360) % 360);

        public void Rotate(Vector3 eulers) => angle += eulers.z;

        public void Translate(Vector3 translation) => position += Turn(translation, worldAngle);

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180;
            float sin = (float)Math.Sin(r), cos = (float)Math.Cos(r);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 zero => default;

        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);

        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => default;
        public static Vector3 right => new(1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            return d.magnitude <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / d.magnitude);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color black => new(0, 0, 0, 1);
        public static Color white => new(1, 1, 1, 1);
    }

    public record struct Color32(byte r, byte g, byte b, byte a)
    {
        public static implicit operator Color(Color32 c) => new(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    // A blank placeholder: no art is drawn.
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Animator : Component
    {
        // The states played, the last one current.
        public List<string> played = new();

        public void Play(string stateName) => played.Add(stateName);

        /// <summary>
        /// The layer and normalized time are ignored here, whereas Unity starts the state at that
        /// time on that layer.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) => played.Add(stateName);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
    }

    public static class Random
    {
        static readonly System.Random random = new();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);

        public static Vector2 insideUnitCircle
        {
            get
            {
                double r = Math.Sqrt(random.NextDouble()), a = random.NextDouble() * 2 * Math.PI;
                return new Vector2((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)));
            }
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float unscaledDeltaTime { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Host.Load(-1, name);

        public static void OpenURL(string url)
        {
            Host.OpenedUrls.Add(url);
            Host.Print("Open URL " + url);
        }

        /// <summary>
        /// Counts the call and prints a line instead of closing the program, as Unity's Quit does
        /// in a built player.
        /// </summary>
        public static void Quit()
        {
            Host.Quits++;
            Host.Print("Quit");
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Prefs are kept in memory only and cleared by Host.Reset, unlike Unity, which saves them
        /// between runs.
        /// </summary>
        internal static readonly Dictionary<string, int> prefs = new();

        public static int GetInt(string key) => prefs.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => prefs[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Print(message?.ToString());
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AndroidJavaObject
    {
    }

    /// <summary>
    /// Finds the stand-in Java class of that name in stubs/ and calls its static members, the overload
    /// chosen by the arguments.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly Type type;

        public AndroidJavaClass(string className) =>
            type = typeof(AndroidJavaClass).Assembly.GetType(className) ?? throw new Exception("java.lang.ClassNotFoundException: " + className);

        public T GetStatic<T>(string fieldName) => (T)type.GetField(fieldName).GetValue(null);

        public void CallStatic(string methodName, params object[] args) => Call(methodName, args);

        public T CallStatic<T>(string methodName, params object[] args) => (T)Call(methodName, args);

        object Call(string methodName, object[] args) =>
            (type.GetMethod(methodName, args.Select(a => a.GetType()).ToArray()) ?? throw new Exception("java.lang.NoSuchMethodError: " + methodName))
                .Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    /// <summary>
    /// The Java side calls back through Invoke, which calls the proxy's own method of that name.
    /// </summary>
    public class AndroidJavaProxy
    {
        public readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface) => this.javaInterface = javaInterface;

        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return null;
        }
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
        public Sprite sprite;
        public Color color = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.Load(sceneBuildIndex, null);
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}
