/*
 * Splits one typed line into words and drives the host with it: pressing buttons, setting sliders,
 * making or breaking contact between two objects, driving, sending text to an object, letting time
 * run, printing scene state and listing prefs. Object names in the second and third words are
 * looked up once, before the switch. A name that is not found is reported on the screen and the
 * command is then dropped, without throwing. Blank lines and lines starting with # do nothing.
 */
using System;
using System.Globalization;
using System.Linq;
using EngineHost;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The typed commands of the start, one a line (see README).</summary>
public static class Commands
{
    static void Say(string text) => Host.Screen.WriteLine(text.TrimEnd('\n', '\r'));

    /// <summary>
    /// Invariant culture makes "0.5" parse the same under any locale. Text that is not a number
    /// throws FormatException, and Run does not catch it.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static GameObject Named(string name)
    {
        GameObject o = Host.Find(name);
        if (o == null) Say("no object " + name);
        return o;
    }

    public static void Run(string line)
    {
        // A null separator array splits on any whitespace, and empty entries are dropped, so
        // "click   Play" gives two words.
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        // wait and drive take a number as the second word, not a name, so only the other commands
        // look it up. Named has already printed a message if the object is missing.
        GameObject a = w.Length > 1 && w[0] != "wait" && w[0] != "drive" ? Named(w[1]) : null;
        GameObject b = w.Length > 2 && (w[0] == "touch" || w[0] == "part") ? Named(w[2]) : null;
        switch (w[0])
        {
            case "click" when a != null:
                Button button = a.GetComponent<Button>();
                if (button == null) Say("no button " + w[1]);
                else Host.Tap(button);
                break;
            case "slide" when a != null && w.Length > 2:
                Slider slider = a.GetComponent<Slider>();
                if (slider == null) Say("no slider " + w[1]);
                else slider.value = Number(w[2]);
                break;
            case "touch" when a != null && b != null:
                if (!Host.Touch(a, b)) Say("no contact between " + w[1] + " and " + w[2]);
                break;
            case "part" when a != null && b != null:
                if (!Host.Part(a, b)) Say(w[1] + " and " + w[2] + " were not in contact");
                break;
            case "drive" when w.Length > 1:
                if (!Host.Drive(Number(w[1]))) Say("no vehicle tagged Player");
                break;
            case "send" when a != null && w.Length > 2:
                Host.Send(a, w[2]);
                break;
            case "wait" when w.Length > 1:
                Host.Run(Number(w[1]));
                break;
            case "show":
                if (w.Length == 1) Say(Host.Show());
                else if (a != null) Say(Host.Show(a));
                break;
            case "prefs":
                // An ordinal sort prints keys in the same order on every machine and culture.
                foreach (var kv in Host.Prefs.OrderBy(kv => kv.Key, StringComparer.Ordinal)) Say(kv.Key + " = " + kv.Value);
                break;
            // These cases are reached only when a guard above failed, for example a missing
            // argument or an object that was not found. Any message came from Named, so nothing
            // more is printed here.
            case "click": case "slide": case "touch": case "part": case "send":
                break;
            default:
                Say("unknown command: " + line.Trim());
                break;
        }
    }
}
