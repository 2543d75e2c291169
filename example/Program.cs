// The start: registers the two scenes, loads MainMenuScene and plays from commands typed one a
// line on standard input. `--web URL` runs it as a web player hosted at URL.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Main registers the scenes before the first LoadScene names one, then runs commands until
    /// standard input ends, when ReadLine returns null.
    /// </summary>
    public static void Main(string[] args)
    {
        // The invariant culture is set as the default, so culture-dependent text such as the
        // position shown by Show is meant to use '.' as the decimal separator on any machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        // Web mode turns on only for exactly two arguments; any other argument list is ignored.
        if (args.Length == 2 && args[0] == "--web")
        {
            Application.isWebPlayer = true;
            Application.webSecurityHostUrl = args[1];
        }
        Scenes.Register();
        EngineHost.LoadScene("MainMenuScene");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string output = Execute(line);
            // Commands that print nothing return "", so they produce no blank lines in the output.
            if (output.Length > 0) Console.WriteLine(output);
        }
    }

    // Runs one command and returns what it prints.
    public static string Execute(string line)
    {
        // Empty entries are dropped, so "  key   A " gives ["key", "A"], and a blank line returns
        // "" without running a frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        // The words after the command are rejoined with single spaces, so names with spaces such
        // as "Main Camera" work, but runs of spaces in a name collapse to one.
        string name = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            // When a guard fails, for example "wait abc" or "key" with no key, the case is skipped
            // and the default reports an unknown command.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                EngineHost.Run(seconds);
                return "";
            // The key is down for exactly one frame and then released, so scripts see a press
            // followed by a release.
            case "key" when words.Length == 2:
                Input.Press(words[1]);
                EngineHost.Frame();
                Input.Release(words[1]);
                return "";
            case "hold" when words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var held):
                Input.Press(words[1]);
                EngineHost.Run(held);
                Input.Release(words[1]);
                return "";
            // Only the pointer position changes here; no frame runs until the next wait, key or
            // hold.
            case "mouse" when words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
                                                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y):
                Input.mousePosition = new Vector3(x, y, 0);
                return "";
            // An exception thrown by a button's handler is returned as text, so the command loop
            // keeps going.
            case "click" when words.Length >= 2:
                try
                {
                    return Scenes.Click(name) ? "" : "No active button named " + name;
                }
                catch (Exception e)
                {
                    return "Script error in " + name + ": " + e.GetType().Name + ": " + e.Message;
                }
            case "show" when words.Length >= 2:
                var shown = GameObject.Find(name);
                return shown == null ? "No active object named " + name : Show(shown);
            case "list" when words.Length == 1:
                return string.Join(Environment.NewLine, EngineHost.ActiveObjects().Select(g => g.name + " [" + g.tag + "]"));
            default:
                return "Unknown command: " + line;
        }
    }

    /// <summary>
    /// The first line gives name, tag, position and activeSelf, then one indented line for each
    /// component except Transform. It lists public instance fields, inherited ones included, and
    /// only the writable public properties declared on the component's own type; Animator also
    /// appends its ToString().
    /// </summary>
    static string Show(GameObject g)
    {
        var text = new StringBuilder($"{g.name} [{g.tag}] at {g.transform.position}, active {g.activeSelf}");
        foreach (var c in g.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var type = c.GetType();
            var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Format(f.GetValue(c)))
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.CanWrite).Select(p => p.Name + "=" + Format(p.GetValue(c))));
            if (c is Animator) values = values.Append(c.ToString());
            text.Append(Environment.NewLine + "  " + type.Name + ": " + string.Join(", ", values));
        }
        return text.ToString();
    }

    /// <summary>
    /// The UnityEngine.Object case uses Unity's == null, so a destroyed object prints "null".
    /// Arrays show only their length, and floats use up to two decimals: 0.05 gives "0.05", 2 gives
    /// "2" and 0.333 gives "0.33".
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o == null ? "null" : o.name,
        Array a => "[" + a.Length + "]",
        float f => f.ToString("0.##", CultureInfo.InvariantCulture),
        string s => "\"" + s + "\"",
        _ => value.ToString(),
    };
}
