/*
 * Builds a small scene, routes engine error logs to the console, broadcasts Awake and prints
 * whether the animation plays and whether the material's shader was swapped.
 */
using System;
using UnityEngine;

public class Example : BuglyCallback
{
    public override void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
        Console.WriteLine(type + ": " + condition);
    }

    public static void Main(string[] args)
    {
        // Enum.Parse is case-sensitive and throws on an unknown name; with no argument the
        // platform is WindowsEditor.
        Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.WindowsEditor;
        Application.logMessageReceived = new Example().OnApplicationLogCallbackHandler;

        GameObject root = new GameObject();
        root.AddComponent<SceneHolder>();
        GameObject character = new GameObject(root);
        Animation ani = character.AddComponent<Animation>();
        ani.clips["idle"] = new AnimationClip();
        Shader shader = new Shader { name = "Diffuse" };
        Material mat = new Material { shader = shader };
        character.AddComponent<Renderer>().sharedMaterials = new[] { mat };
        character.AddComponent<CharactorHolder>().aniDic = new AnimationDic { ani = ani, defaultAnim = "idle" };
        // Inactive, so the stub's broadcast skips it; its renderer holds one null material slot.
        GameObject hidden = new GameObject(root) { activeSelf = false };
        hidden.AddComponent<ParticleSystem>();
        hidden.AddComponent<Renderer>().sharedMaterials = new Material[1];

        root.BroadcastMessage("Awake");
        Console.WriteLine("playing: " + ani.isPlaying);
        // Compares references, so True means the shader object was replaced.
        Console.WriteLine("shader found again: " + (mat.shader != shader));
    }
}
