using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// What the engine does around the scripts: it loads build index 0, runs the frames, does the
/// ball's physics against the ring, and takes touches, keys and button clicks as typed commands,
/// one a line.
/// </summary>
public static class Host
{
    static Collider2D inside;

    public static void Main()
    {
        Start();
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// A fresh start: scene 0 loaded, and every object gone: the kept ones here, the rest with the
    /// load.
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        foreach (Transform transform in Object.FindObjectsOfType(typeof(Transform)))
        {
            Object.Destroy(transform.gameObject);
        }
        SceneManager.LoadScene(0);
        Frame();
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "tap":
                    Input.touch = true;
                    Frame();
                    break;
                case "key":
                    Input.key = Enum.Parse<KeyCode>(words[1], true);
                    Frame();
                    break;
                case "wait":
                    for (int i = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 60); i > 0; i--)
                    {
                        Frame();
                    }
                    break;
                case "click":
                    Click(words[1].Split('.'), words.Skip(2).Select(w => (object)int.Parse(w)).ToArray());
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.Error.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("cannot run \"" + line + "\": " + (e.InnerException ?? e).Message);
        }
    }

    /// <summary>
    /// One frame, and the physics after it. A scene that a frame loads runs its first frame too, as
    /// a person sees it only then.
    /// </summary>
    public static void Frame()
    {
        bool loaded;
        do
        {
            loaded = PlayerLoop.Frame();
            Triggers();
        }
        while (loaded);
    }

    /// <summary>
    /// What a button's OnClick does: calls the public method of the active script of that type.
    /// </summary>
    static void Click(string[] target, object[] args)
    {
        var type = typeof(Gamemanager).Assembly.GetType(target[0]);
        var method = type?.GetMethod(target[1]);
        var script = type == null ? null : Object.FindObjectsOfType(type).FirstOrDefault();
        if (type == null || method == null || script == null)
        {
            Console.Error.WriteLine(type == null ? "unknown type: " + target[0] : method == null ? "unknown method: " + target[1] : "no active " + target[0]);
            return;
        }
        method.Invoke(script, args);
        Frame();
    }

    /// <summary>
    /// The physics: the segment of the active ring that holds the ball is the one whose centre
    /// lies nearest, as the segments are even parts of a ring about the pointer's centre.
    /// </summary>
    static void Triggers()
    {
        var circle = GameObject.Find("Circle");
        if (circle == null)
        {
            return;
        }
        var at = circle.transform.position;
        var now = Object.FindObjectsOfType(typeof(Collider2D)).Cast<Collider2D>()
            .OrderBy(c => Math.Pow(c.transform.position.x - at.x, 2) + Math.Pow(c.transform.position.y - at.y, 2))
            .FirstOrDefault();
        if (now == inside)
        {
            if (now != null)
            {
                circle.SendMessage("OnTriggerStay2D", now);
            }
            return;
        }
        if (inside != null)
        {
            circle.SendMessage("OnTriggerExit2D", inside);
        }
        inside = now;
        if (now != null)
        {
            circle.SendMessage("OnTriggerEnter2D", now);
        }
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.buildIndex);
        var components = Object.FindObjectsOfType(typeof(Component)).Cast<Component>().ToList();
        foreach (var root in components.OfType<Transform>().Where(t => t.parent == null))
        {
            Show(root, components, "");
        }
        Console.WriteLine("PlayerPrefs: " + (File.Exists(PlayerPrefs.path) ? string.Join(", ", File.ReadAllLines(PlayerPrefs.path)) : ""));
    }

    static void Show(Transform transform, List<Component> components, string indent)
    {
        var gameObject = transform.gameObject;
        Console.WriteLine(indent + gameObject.name + (gameObject.tag == "Untagged" ? "" : " #" + gameObject.tag)
            + string.Concat(components.Where(c => c.gameObject == gameObject).Select(Describe)));
        foreach (var child in components.OfType<Transform>().Where(t => t.parent == transform))
        {
            Show(child, components, indent + "  ");
        }
    }

    static string Describe(Component component)
    {
        switch (component)
        {
            case Text text:
                return " \"" + text.text + "\"";
            case Button button:
                return button.interactable ? "" : " (not interactable)";
            case AudioSource audio:
                return audio.isPlaying ? " (plays)" : audio.paused ? " (paused)" : "";
            case MonoBehaviour script:
                var fields = script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(int) || f.FieldType == typeof(string) || f.FieldType == typeof(bool));
                return " [" + script.GetType().Name + string.Concat(fields.Select(f => " " + f.Name + "=" + f.GetValue(script))) + "]";
            default:
                return "";
        }
    }
}
