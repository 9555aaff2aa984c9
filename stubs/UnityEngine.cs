// A stand-in for the Unity engine, not Unity's code: only the members that the scripts in src/
// call, and Engine, which plays frames the way Unity does so that the scripts run for real.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        // The direction the transform faces, as LookAt leaves it.
        public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);

        public void LookAt(Vector3 point)
        {
            float x = point.x - position.x, y = point.y - position.y, z = point.z - position.z;
            float length = MathF.Sqrt(x * x + y * y + z * z);
            if (length > 0) forward = new Vector3(x / length, y / length, z / length);
        }
    }

    public class Rigidbody : Component { public bool isKinematic; }

    public class Collider : Component { }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public bool enabled = true;

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        // Calls the named method, private or public, if this script has it.
        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the method on every script of this object; the physics engine's trigger messages come this way.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName, value);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        // Another scene takes the current one's place: its objects and pending Invokes are gone.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.Unload();
        }
    }

    /// <summary>
    /// The host's frame loop. Each frame at a fixed step, every enabled script on an active object gets
    /// Start once, then Update; game time advances by the step times Time.timeScale and due Invokes run.
    /// </summary>
    public static class Engine
    {
        public const float Step = 0.02f;
        internal static readonly List<GameObject> objects = new();
        static readonly List<(double at, MonoBehaviour script, string method)> pending = new();
        static double now;
        static int scene;

        internal static void Schedule(MonoBehaviour script, string method, float delay) => pending.Add((now + delay, script, method));

        internal static void Unload()
        {
            objects.Clear();
            pending.Clear();
            scene++;
        }

        // Empties the scene and resets time, for the next run.
        public static void Reset()
        {
            Unload();
            now = 0;
            Time.timeScale = 1;
            Application.loadedLevelName = "";
        }

        // Plays frames for this many seconds of real time.
        public static void Play(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / Step); frames > 0; frames--) Frame();
        }

        static void Frame()
        {
            int current = scene;
            foreach (var script in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList())
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
                script.Call("Update");
                if (scene != current) return;
            }
            now += Step * Time.timeScale;
            foreach (var call in pending.Where(p => p.at <= now + 1e-6).OrderBy(p => p.at).ToList())
            {
                pending.Remove(call);
                call.script.Call(call.method);
                if (scene != current) return;
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component { public float value; }
}
