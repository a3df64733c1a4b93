// Stand-in for the Unity engine: only the members that src/ calls, the game clock that the host steps
// and the input that the host sets. It renders nothing; Application prints what it is asked.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object { public string name; }
    public class Texture2D : Object { }
    public class GUITexture : Object { public Texture2D texture; }
    public class Rigidbody : Object { public bool freezeRotation; }
    public class Transform : Object { public Quaternion localRotation = Quaternion.identity; }
    public class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public enum KeyCode { Escape }

    public class MonoBehaviour : Object
    {
        public Transform transform = new Transform();
        public Rigidbody rigidbody;

        public void StartCoroutine_Auto(IEnumerator routine) => Time.Resume(routine, Time.time);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var method = GetType().GetMethod(methodName);
            StartCoroutine_Auto(Repeat());
            IEnumerator Repeat()
            {
                yield return new WaitForSeconds(time);
                while (true)
                {
                    method.Invoke(this, null);
                    yield return new WaitForSeconds(repeatRate);
                }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unlike Unity, where Time.time is read-only and the engine advances it, this is a plain
        /// field that Step advances by whatever the caller passes.
        /// </summary>
        public static float time;
        static readonly List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();

        // A wait counts from when the routine was due, so a long step doesn't shift what repeats.
        internal static void Resume(IEnumerator routine, float from)
        {
            if (routine.MoveNext())
                waiting.Add((from + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), routine));
        }

        public static void Step(float seconds)
        {
            time += seconds;
            // Frames of 1/60 s don't add up exactly: a wait ends within 0.1 ms.
            for (int i; (i = waiting.FindIndex(w => w.due <= time + 1e-4f)) >= 0;)
            {
                var (due, routine) = waiting[i];
                waiting.RemoveAt(i);
                Resume(routine, due);
            }
        }
    }

    public static class Application
    {
        public static event System.Action quitting;
        public static void OpenURL(string url) => Say($"OpenURL: {url}");
        public static void LoadLevel(string name) => Say($"LoadLevel: {name}");
        public static void Quit()
        {
            Say("Quit");
            quitting?.Invoke();
        }
        static void Say(string request) => System.Console.WriteLine($"t = {Time.time:F2} s, Application.{request}");
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        public static readonly HashSet<int> buttons = new HashSet<int>();
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        /// <summary>
        /// An axis that was never set gives 0 here, whereas Unity throws for an axis name not set
        /// up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        public static bool GetMouseButton(int button) => buttons.Contains(button);
        public static void ResetInputAxes()
        {
            axes.Clear();
            keysUp.Clear();
            buttons.Clear();
            touches = new Touch[0];
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480, whereas Unity reports the size of the actual screen or window.
        /// </summary>
        public const int width = 800, height = 480;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public record struct Vector2(float x, float y);
    public struct Touch { public Vector2 position; }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion AngleAxis(float angle, Vector3 axis) // about a unit axis
        {
            float half = angle * System.MathF.PI / 360f, s = System.MathF.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, System.MathF.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    // Reaches the stand-in class that bears the Java class's name.
    public class AndroidJavaObject
    {
        readonly object instance;

        public AndroidJavaObject(string className, params object[] args)
        {
            instance = System.Activator.CreateInstance(System.Type.GetType(className, true), args);
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

        public T Call<T>(string methodName, params object[] args) =>
            (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
    }
}
