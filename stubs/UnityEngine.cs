// Stand-in for the Unity engine, which can't be had here: only the members that the scripts and their
// host call. The host (the example or a test) builds the scene, sets Time.deltaTime and calls Awake,
// Start and Update through SendMessage; there is no renderer and no Java VM.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;
        internal virtual bool Destroyed => destroyed;
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            // Unity destroys an object at the end of the frame, together with its children. This
            // stub marks only this object, at once, and its children stay alive.
            GameObject.all.Remove(obj as GameObject);
        }
        /// <summary>
        /// Empty in this stub: with no scene loading there is nothing to keep alive. Unity marks
        /// the object to survive scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.Destroyed;
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }
        public GameObject gameObject => this;
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }
        public static GameObject Find(string name) => all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake and OnEnable when a MonoBehaviour is added to an active object.
            // This stub runs neither; the host sends Awake itself.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        // Calls the named method, public or not, on each component that has it.
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray())
            {
                // A method that no component has is skipped silently, whereas Unity logs an error
                // by default.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool Destroyed => base.Destroyed || gameObject.Destroyed;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Kept in memory; read on first use from the file "playerprefs" in the working directory, one
    // key=value a line, and written there by Save.
    public static class PlayerPrefs
    {
        const string FileName = "playerprefs";
        static Dictionary<string, string> prefs;
        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    foreach (var line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
                    {
                        var pair = line.Split('=', 2);
                        if (pair.Length == 2)
                        {
                            prefs[pair[0].Trim()] = pair[1].Trim();
                        }
                    }
                }
                return prefs;
            }
        }
        public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";
        public static int GetInt(string key) => int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        public static float GetFloat(string key, float defaultValue = 0) => float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
        public static void SetString(string key, string value) => Prefs[key] = value;
        public static void SetInt(string key, int value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void DeleteAll() => Prefs.Clear();
        public static void Save() => File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
    }

    // Unity's Java bridge. With no Java VM, a class is the C# class of that full name among the loaded
    // assemblies, and an object is the C# object that its static field holds.
    public class AndroidJavaClass
    {
        readonly Type type;
        public AndroidJavaClass(string className)
        {
            type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
        }
        public T GetStatic<T>(string fieldName)
        {
            var value = type.GetField(fieldName).GetValue(null);
            return value is T t ? t : (T)(object)new AndroidJavaObject(value);
        }
    }

    public class AndroidJavaObject
    {
        readonly object obj;
        internal AndroidJavaObject(object obj)
        {
            this.obj = obj;
        }
        public void Call(string methodName)
        {
            obj.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(obj, null);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;
        public void AddListener(Action call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}
