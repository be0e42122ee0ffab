// A plain stand-in for the Unity engine, which cannot run here: only what src/, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum RuntimePlatform { WindowsPlayer, WindowsEditor, OSXEditor }
public enum LogType { Error }

public static class Application
{
    public delegate void LogCallback(string condition, string stackTrace, LogType type);
    public static RuntimePlatform platform;
    /// <summary>
    /// A field here, not an event as in Unity, so assigning replaces all handlers.
    /// </summary>
    public static LogCallback logMessageReceived;
}

public static class Debug
{
    public static void LogError(object message)
    {
        Application.logMessageReceived?.Invoke(message.ToString(), Environment.StackTrace, LogType.Error);
    }
}

public class GameObject
{
    public bool activeSelf = true;
    internal readonly List<Component> components = new();
    readonly List<GameObject> children = new();

    public GameObject(GameObject parent = null)
    {
        parent?.children.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T[] GetComponentsInChildren<T>(bool includeInactive)
    {
        if (!activeSelf && !includeInactive)
            return new T[0];
        return components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>(includeInactive))).ToArray();
    }

    public void BroadcastMessage(string methodName)
    {
        foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>(false))
            behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>()
    {
        return gameObject.components.OfType<T>().FirstOrDefault();
    }
}

public class MonoBehaviour : Component { }
public class MeshFilter : Component { }
public class ParticleSystem : Component { }

public class Renderer : Component
{
    public Material[] sharedMaterials;
    /// <summary>
    /// Returns the same array, unlike Unity, where reading materials instantiates per-renderer
    /// copies.
    /// </summary>
    public Material[] materials => sharedMaterials;
}

public class Material
{
    public Shader shader;
}

public class Shader
{
    public string name;

    /// <summary>
    /// Any name gives a new Shader here, unlike Unity, which returns null for an unknown name.
    /// </summary>
    public static Shader Find(string name)
    {
        return new Shader { name = name };
    }
}

public class AnimationClip { }

public class Animation : Component
{
    public AnimationClip clip;
    public bool playAutomatically = true;
    public bool isPlaying;
    public Dictionary<string, AnimationClip> clips = new();

    public AnimationClip GetClip(string name)
    {
        return clips.GetValueOrDefault(name);
    }

    public bool Play(string animation)
    {
        return isPlaying = clips.ContainsKey(animation);
    }
}
