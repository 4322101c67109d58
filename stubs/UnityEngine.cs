// Stand-in for the Unity engine, which can't be had here: only the members that the scripts, tests and example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        // The loaded level's objects.
        internal static List<GameObject> objects = new List<GameObject>();

        public static T FindObjectOfType<T>()
        {
            return objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
                component.Receive(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        internal void Receive(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A method name that no component declares is skipped silently here, unlike Unity,
            // whose SendMessage by default logs an error when nothing receives it.
            method?.Invoke(this, value == null ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            // The delayed call runs here on a thread-pool thread, unlike Unity, which calls it on
            // the main thread in a later frame.
            Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(t => Receive(methodName, null), TaskScheduler.Default);
        }
    }

    public class Transform
    {
        public Vector3 position;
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
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = File.Exists("PlayerPrefs.txt")
            ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static int GetInt(string key) { return ints.GetValueOrDefault(key); }

        public static void Save() { File.WriteAllLines("PlayerPrefs.txt", ints.Select(p => p.Key + "=" + p.Value)); }
    }

    public static class Application
    {
        static string[] levels = { "mainMenu", "levelMenu", "scene1", "scene2", "scene3", "scene4", "scene5", "scene6", "scene7", "scene8", "scene9", "scene10" };
        public static string loadedLevelName;
        public static int loadedLevel;
        // Set by LoadLevel; whoever plays a level clears it once the level is built.
        public static bool isLoadingLevel;

        public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(levels, name)); }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = levels[index];
            // Here the old objects are only dropped and none are built, unlike Unity, which builds
            // the level's own objects.
            Object.objects.Clear();
            isLoadingLevel = true;
        }
    }
}
