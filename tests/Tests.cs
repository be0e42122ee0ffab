/*
 * Runs the example per platform, capturing console output and comparing the full text, then wakes
 * a lone character directly to check its shader and animation; the platform and the console writer
 * are static, so each test sets them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    /// <summary>
    /// Error lines appear only for WindowsEditor; the shader is swapped on both editors but not on
    /// WindowsPlayer.
    /// </summary>
    [Theory]
    [InlineData("WindowsEditor", "Error: mat is null 201509062008\nError: mat is null 201509072008\nplaying: True\nshader found again: True\n")]
    [InlineData("OSXEditor", "playing: True\nshader found again: True\n")]
    [InlineData("WindowsPlayer", "playing: True\nshader found again: False\n")]
    public void ExampleWakesTheScene(string platform, string printed)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Example.Main(new[] { platform });
        Assert.Equal(printed, output.ToString());
    }

    [Theory]
    [InlineData(true, "idle", true)]
    [InlineData(false, "idle", false)]
    [InlineData(true, "", false)]
    public void LoneCharacterWakes(bool playAutomatically, string defaultAnim, bool plays)
    {
        Application.platform = RuntimePlatform.WindowsEditor;
        GameObject character = new GameObject();
        Animation ani = character.AddComponent<Animation>();
        AnimationClip idle = ani.clips["idle"] = new AnimationClip();
        // A distinct clip set beforehand shows whether Awake replaced ani.clip.
        AnimationClip before = ani.clip = new AnimationClip();
        ani.playAutomatically = playAutomatically;
        Shader shader = new Shader { name = "Diffuse" };
        Material mat = new Material { shader = shader };
        character.AddComponent<Renderer>().sharedMaterials = new[] { mat };
        character.AddComponent<CharactorHolder>().aniDic = new AnimationDic { ani = ani, defaultAnim = defaultAnim };

        character.BroadcastMessage("Awake");
        Assert.NotSame(shader, mat.shader);
        // With an empty default animation, the clip must stay the one set before.
        Assert.Same(defaultAnim == "" ? before : idle, ani.clip);
        Assert.Equal(plays, ani.isPlaying);
    }
}
