// A plain stand-in for the Unity engine, the host, which is not rebuilt here: only the members that
// src/ calls, and around them a frame loop, a box physics step and a scene table so that they run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Transform { public Vector3 position; }

    public class GameObject
    {
        // The current scene's objects, in the order they were made.
        public static List<GameObject> all = new List<GameObject>();
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string tag = "") { this.tag = tag; all.Add(this); }
        public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string tag) => this.tag == tag;
        public void SetActive(bool value) { activeSelf = value; }

        // Calls the method of that name, public or not, on each script of this object that has one.
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, args);
        }

        internal static List<GameObject> Active() => all.Where(o => o.activeSelf).ToList();
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal void Call(string name, object[] args) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.Active().FirstOrDefault(o => o.CompareTag("MainCamera"))?.GetComponent<Camera>();
    }

    // A box centred on its object's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
        }
    }

    public class Collision { public GameObject gameObject; }

    public enum RigidbodyConstraints { FreezeRotation }
    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        HashSet<Collider> touching = new HashSet<Collider>();

        // Mass 1: an impulse adds straight to the velocity.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = new Vector3(velocity.x + force.x, velocity.y + force.y, velocity.z + force.z);
        }

        // Gravity, the move, then the contacts with the other active objects' colliders.
        internal void Step()
        {
            velocity.y -= 9.81f * Time.deltaTime;
            Vector3 p = transform.position, v = velocity;
            p = transform.position = new Vector3(p.x + v.x * Time.deltaTime, p.y + v.y * Time.deltaTime, p.z + v.z * Time.deltaTime);
            Collider own = GetComponent<Collider>();
            HashSet<Collider> now = GameObject.Active().SelectMany(o => o.components).OfType<Collider>()
                .Where(c => c != own && own.Overlaps(c)).ToHashSet();
            foreach (Collider c in now)
            {
                if (c.isTrigger) { gameObject.SendMessage("OnTriggerStay", c); continue; }
                if (!touching.Contains(c)) gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = c.gameObject });
                float top = c.transform.position.y + c.size.y / 2;
                if (velocity.y <= 0 && p.y > top)
                {
                    p.y = top + own.size.y / 2;
                    transform.position = p;
                    velocity.y = 0;
                }
            }
            foreach (Collider c in touching.Where(c => c.isTrigger && !now.Contains(c))) gameObject.SendMessage("OnTriggerExit", c);
            touching = now;
        }
    }

    public static class Engine
    {
        // One frame: Start on new scripts, Update, FixedUpdate, the physics step, LateUpdate, then a scene load.
        public static void Frame()
        {
            foreach (MonoBehaviour b in GameObject.Active().SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start", null);
            }
            foreach (GameObject o in GameObject.Active()) o.SendMessage("Update");
            foreach (GameObject o in GameObject.Active()) o.SendMessage("FixedUpdate");
            foreach (Rigidbody r in GameObject.Active().Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null)) r.Step();
            foreach (GameObject o in GameObject.Active()) o.SendMessage("LateUpdate");
            if (SceneManager.next != null) SceneManager.Open(SceneManager.next);
        }
    }

    public static class Time { public const float deltaTime = 0.02f; }

    public static class Mathf { public static float Floor(float f) => (float)Math.Floor(f); }

    public enum KeyCode { Escape }

    public static class Input
    {
        // The names of the keys held in this frame, as Unity names them: right, left, up, down, space, escape.
        public static HashSet<string> keys = new HashSet<string>();
        public static bool GetKey(string name) => keys.Contains(name);
        public static bool GetKey(KeyCode key) => keys.Contains(key.ToString().ToLower());
    }

    public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }

    public static class Application
    {
        public static bool isPlaying = true;
        public static void Quit() { isPlaying = false; }
    }

    // Blank: there is no art or sound here.
    public class AudioClip { }

    // There is no sound device here, so nothing is played.
    public class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { } }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Stands in for the build settings: each scene's name and the code that makes its objects; the start fills it.
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string active;
        internal static string next;

        // Loads at the end of the frame, as Unity does.
        public static void LoadScene(string sceneName) { next = sceneName; }

        // Replaces the current objects with that scene's at once.
        public static void Open(string sceneName)
        {
            GameObject.all.Clear();
            next = null;
            active = sceneName;
            scenes[sceneName]();
        }
    }
}
