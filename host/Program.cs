/*
 * Runs the game as a text program. It reads an optional screen size, loads the scene and then runs
 * one command per input line until input ends or the game asks to quit. Run turns each command
 * into changes to Input or into engine frames. It answers with one status line, which look
 * prefixes with a line per object.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start: loads the scene and does the engine's part from typed commands, one a line
/// (see the README), answering each with a status line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Exactly two arguments, such as 1280 720, replace the default 1920 by 1080 screen. Any
        // other count keeps it, and a non-number throws before the loop starts.
        if (args.Length == 2) {
            Screen.width = int.Parse(args[0]);
            Screen.height = int.Parse(args[1]);
        }
        GameScene.Load();
        string line;
        while ((line = Console.ReadLine()) != null) {
            try {
                Console.WriteLine(Run(line));
            } catch (Exception e) {
                Console.WriteLine("Cannot do '" + line + "': " + e.Message);
            }
            if (Application.quitRequested) {
                Console.WriteLine("The game called Application.Quit: the program ends.");
                return;
            }
        }
    }

    public static string Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string look = "";
        // An empty or blank line has no first word, so it falls to the default answer.
        switch (words.FirstOrDefault()) {
        case "frames":
            // Stepping stops early once the game quits: frames 90 with a quit in the 30th frame
            // steps only 30 times.
            for (int n = int.Parse(words[1]); n > 0 && !Application.quitRequested; n--) {
                Engine.Step();
            }
            break;
        case "key":
            // Key names must match KeyCode exactly, and the key stays held until unkey.
            Input.heldKeys.Add(Enum.Parse<KeyCode>(words[1]));
            break;
        case "unkey":
            Input.heldKeys.Remove(Enum.Parse<KeyCode>(words[1]));
            break;
        case "touch":
            Touch touch = new Touch();
            touch.position = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
            touch.deltaPosition = new Vector2(float.Parse(words[3]), float.Parse(words[4]));
            // Fingers add up and stay, each repeating its delta every frame, until untouch clears
            // them all.
            Input.touches = Input.touches.Append(touch).ToArray();
            break;
        case "untouch":
            Input.touches = new Touch[0];
            break;
        case "scroll":
            // A scroll lasts one frame, since Engine.Step sets the wheel back to 0.
            Input.scrollWheel = float.Parse(words[1]);
            break;
        case "send":
            GameObject.Find(words[1]).SendMessage(words[2]);
            break;
        case "look":
            foreach (GameObject gameObject in Engine.objects) {
                look += Look(gameObject) + "\n";
            }
            break;
        default:
            return "Unknown command. Commands: frames N, key K, unkey K, touch X Y DX DY, untouch, scroll V, send OBJECT METHOD, look";
        }
        // If no object named Player remains, Find gives null and the line is reported as failed
        // although its command already ran.
        Transform player = GameObject.Find("Player").transform;
        return look + $"frame {Engine.frameCount} | position {player.position} heading {player.rotation.eulerAngles.y:0.#} | HP {(int)Player.hp}/{(int)Player.hpmax} | Lv {Player.lv} | EXP {Player.exp}/{Player.expmax} | GOLD {Player.gold} | skill points {Player.skillpoint}";
    }

    static string Look(GameObject gameObject)
    {
        string look = gameObject.name + " at " + gameObject.transform.position + " scale " + gameObject.transform.localScale;
        if (gameObject.GetComponent<Text>() is Text text) {
            look += " text \"" + text.text.Replace("\n", " ") + "\"";
        }
        if (gameObject.GetComponent<Camera>() is Camera camera) {
            look += " camera rect " + camera.rect + " field of view " + camera.fieldOfView;
        }
        if (gameObject.GetComponent<Light>() is Light light) {
            look += " light " + light.intensity;
        }
        if (gameObject.GetComponent<Rigidbody>() is Rigidbody rigidbody) {
            look += " velocity " + rigidbody.velocity;
        }
        return look;
    }
}
