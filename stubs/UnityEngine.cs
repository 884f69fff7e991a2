// Unity engine stand-in: only what this project calls.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public bool destroyed;
    /// <summary>
    /// Only sets a flag in this stub; Unity's Destroy removes the object after the current frame.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
    /// <summary>
    /// Does nothing here; Unity keeps the object across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public Transform transform;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    public void SetParent(Transform parent) => parent.children.Add(this);
}

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public float volume = 1;
    public bool loop, isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public static class AudioListener { public static float volume = 1; }

public static class PlayerPrefs
{
    static Dictionary<string, float> floats = new();
    public static void SetFloat(string key, float value) => floats[key] = value;
    public static float GetFloat(string key, float defaultValue) => floats.GetValueOrDefault(key, defaultValue);
}
