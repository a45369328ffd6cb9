// The start: plays the engine's part for the game's scripts. Typed commands, one a line, build the
// objects that the engine's scenes would hold, feed touches and run frames (see README.md).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Reads commands until the input ends or until Do reports that the game has quit, so a script
    /// piped in can stop early.
    /// </summary>
    public static void Main() {
        for (string line; (line = Console.ReadLine()) != null;) {
            if (!Do(line)) {
                return;
            }
        }
    }

    // Runs one command; false once the game has quit.
    public static bool Do(string line) {
        // Runs of spaces make no empty words, so a blank line gives no words at all and
        // FirstOrDefault yields null, which is silently ignored.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The second word is looked up for every command, even those that do not use it; it is
        // null when no scene object has that name.
        var target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        switch (words.FirstOrDefault()) {
            case null:
                break;
            // An add needs a name and at least one type, so "add car" alone falls through to the
            // unknown-command message.
            case "add" when words.Length > 2:
                Add(words[1], words.Skip(2).ToArray());
                break;
            // A touch needs exactly three words, an object in the scene and a phase that
            // Enum.TryParse accepts; failing any of these prints the default message.
            case "touch" when words.Length == 3 && target != null && Enum.TryParse(words[2], out TouchPhase phase):
                Engine.Touch(target, phase);
                break;
            case "send" when words.Length == 3 && target != null:
                target.SendMessage(words[2]);
                break;
            case "screen" when words.Length == 2 && int.TryParse(words[1], out int width):
                Screen.width = width;
                break;
            // A count of zero or less runs no frames. A level load is printed after the frame that
            // did it, and a quit stops the loop at once, leaving the remaining frames unrun.
            case "run" when words.Length == 2 && int.TryParse(words[1], out int frames):
                for (int i = 0; i < frames; i++) {
                    if (Engine.Step()) {
                        Console.WriteLine("loaded level " + Application.loadedLevel);
                    }
                    if (Application.quit) {
                        Console.WriteLine("the game quit");
                        return false;
                    }
                }
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command or object: " + line);
                break;
        }
        return true;
    }

    /// <summary>
    /// Looks first among the game's own types, then in the engine with the UnityEngine prefix, so
    /// "GUIText" resolves to UnityEngine.GUIText; an unknown name gives null.
    /// </summary>
    static Type TypeOf(string name) {
        return typeof(Car).Assembly.GetType(name) ?? typeof(Component).Assembly.GetType("UnityEngine." + name);
    }

    // A new object in the scene; its scripts' public fields are filled as a scene fills them:
    // the object's own GUIText, and two blank placeholder textures for the missing art.
    public static GameObject Add(string name, params string[] types) {
        // A name that resolves to null also counts as unknown, because IsAssignableFrom(null) is
        // false. Every name is checked before the GameObject is built, and the constructor puts it
        // straight into the scene, so a bad type leaves nothing half made.
        var unknown = types.FirstOrDefault(t => !typeof(Component).IsAssignableFrom(TypeOf(t)));
        if (unknown != null) {
            Console.WriteLine("unknown type: " + unknown);
            return null;
        }
        var obj = new GameObject(name);
        foreach (var type in types) {
            obj.AddComponent(TypeOf(type));
        }
        // Fields are filled only after every component is added, so a GUIText listed after the
        // script is still found.
        foreach (var script in obj.components.OfType<MonoBehaviour>()) {
            foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                if (field.FieldType == typeof(GUIText)) {
                    // GetComponent gives null when no GUIText was listed, and the field is set to
                    // that.
                    field.SetValue(script, obj.GetComponent<GUIText>());
                }
                if (field.FieldType == typeof(Texture2D[])) {
                    // The names, such as "guis[0]", are what the tests compare to tell which
                    // placeholder a script chose.
                    field.SetValue(script, new[] { new Texture2D { name = field.Name + "[0]" }, new Texture2D { name = field.Name + "[1]" } });
                }
            }
        }
        return obj;
    }

    static void Show() {
        Console.WriteLine("level " + Application.loadedLevel);
        foreach (var obj in Engine.scene) {
            var text = obj.GetComponent<GUIText>();
            var audio = obj.GetComponent<AudioSource>();
            Console.WriteLine(obj.name + " z " + obj.transform.position.z
                + (text != null ? $" text \"{text.text}\" font {text.fontSize}" : "")
                + (obj.guiTexture != null ? $" texture {obj.guiTexture.texture?.name ?? "none"} {(obj.guiTexture.enabled ? "shown" : "hidden")}" : "")
                + (audio != null ? " volume " + audio.volume : ""));
        }
        Console.WriteLine("AudioListener.volume " + AudioListener.volume);
        // Every public static field of the game's types is printed, for example Car.speedshow;
        // GetValue takes null because the fields are static.
        foreach (var type in typeof(Car).Assembly.GetTypes()) {
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                Console.WriteLine(type.Name + "." + field.Name + " " + field.GetValue(null));
            }
        }
        // GetInt gives 0 while no high score has been saved.
        Console.WriteLine("saved highscore " + PlayerPrefs.GetInt("highscore"));
    }
}
