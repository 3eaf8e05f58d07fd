using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays the program's own scene through the program's own commands. The game keeps its state in
/// static fields, so each test loads the scene from the state a new program starts with.
/// </summary>
static class Play
{
    // Loads the scene and runs its first frame.
    public static void Start()
    {
        Player.lv = 1;
        Player.exp = 0;
        Player.gold = 0;
        Player.skillpoint = 0;
        Player.damagemultiplier = Player.speedmultiplier = Player.hprecovermultiplier = 1;
        ButtonDifficulty.open = false;
        ButtonDifficulty.difficulty = 2;
        foreach (FieldInfo field in typeof(Controller).GetFields(BindingFlags.Static | BindingFlags.NonPublic)) {
            field.SetValue(null, Activator.CreateInstance(field.FieldType));
        }
        Input.heldKeys.Clear();
        Input.touches = new Touch[0];
        Application.quitRequested = false;
        Screen.width = 1920;
        Screen.height = 1080;
        GameScene.Load();
        Program.Run("frames 1");
    }

    public static void Run(params string[] lines)
    {
        foreach (string line in lines) {
            Program.Run(line);
        }
    }

    public static Transform At(string name) => GameObject.Find(name).transform;

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    // An enemy's hp, kept by its script's Enermy.
    public static float Hp(string name)
    {
        MonoBehaviour script = GameObject.Find(name).GetComponent<MonoBehaviour>();
        FieldInfo enermy = script.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(f => f.FieldType == typeof(Enermy));
        return ((Enermy)enermy.GetValue(script)).hp;
    }

    // Puts an enemy ahead of the player, and to its right by sideways.
    public static void Ahead(string name, float distance, float sideways = 0)
    {
        At(name).position = Player.myposition + Player.mytransform.forward * distance + Player.mytransform.right * sideways;
    }

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Magnitude(expected - actual) < 0.01f, $"expected {expected}, got {actual}");
    }
}
