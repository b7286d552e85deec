// The typed commands of the start:
//   call <object> <method> [int|text]   calls a public method of a component on the named object
//   click <object>                       taps the named Button
//   key <KeyCode>                        presses and releases a key (Escape is the back key)
//   mouse <x> <y>                        moves the mouse
//   swipe left|right|up|down             drags the mouse that way
//   touch <object> [<other>]             the host reports that they met (the player when no other)
//   wait <seconds>                       runs frames for that long
//   show                                 prints what the screen shows
//   quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Run reads one typed command, acts on the scene through Engine, Input or the named components,
/// and then advances the engine. Every action except quit, show and unknown commands runs at least
/// one frame of Scenes.FrameTime, so the next command sees its effects.
/// </summary>
public static class Commands
{
    /// <summary>Runs one command line; false on quit.</summary>
    public static bool Run(string line, TextWriter output)
    {
        // The split stops at four words, so a call argument keeps its spaces: "call Hud SetTitle
        // Hello world" gives words[3] = "Hello world". Runs of spaces count as one separator.
        string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
        // A blank line does nothing and keeps the loop going; only "quit" returns false.
        if (words.Length == 0) return true;
        int errors = Engine.Errors.Count;
        switch (words[0])
        {
            case "quit":
                return false;
            case "wait":
                // The seconds are parsed with the invariant culture, so "0.5" reads the same in
                // any locale.
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture), Scenes.FrameTime);
                break;
            case "show":
                Show(output);
                break;
            case "key":
                // KeyCode names are matched case-sensitively. The key is held for one step and
                // released on the next, so a script sees it go down and then up.
                KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), words[1]);
                Input.SetKey(key, true);
                Engine.Step(Scenes.FrameTime);
                Input.SetKey(key, false);
                Engine.Step(Scenes.FrameTime);
                break;
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f);
                Engine.Step(Scenes.FrameTime);
                break;
            case "swipe":
                // Every swipe starts at (360, 640) with the button held for one frame. It ends at
                // the offset from Swipes, with the release in the same step: "left" ends at (160,
                // 640). An unknown direction throws from the dictionary lookup.
                Vector3 from = new Vector3(360f, 640f, 0f);
                Input.mousePosition = from;
                Input.SetKey(KeyCode.Mouse0, true);
                Engine.Step(Scenes.FrameTime);
                Input.mousePosition = from + Swipes[words[1]];
                Input.SetKey(KeyCode.Mouse0, false);
                Engine.Step(Scenes.FrameTime);
                break;
            case "touch":
                // Touch uses Nearest rather than Find because laid clones share one name. When
                // either side is missing, nothing is reported, but a frame still runs.
                GameObject first = Nearest(words[1], output);
                GameObject other = words.Length > 2 ? Nearest(words[2], output) : GameObject.FindGameObjectWithTag("Player");
                if (first != null && other != null) Engine.Touch(first, other);
                Engine.Step(Scenes.FrameTime);
                break;
            case "click":
                // Click uses Find, which takes the first object with that name. It reports when
                // that object has no Button.
                GameObject target = Find(words[1], output);
                Button button = target == null ? null : target.GetComponent<Button>();
                if (button == null) output.WriteLine("no button " + words[1]);
                else button.Press();
                Engine.Step(Scenes.FrameTime);
                break;
            case "call":
                Call(words, output);
                Engine.Step(Scenes.FrameTime);
                break;
            default:
                output.WriteLine("unknown command: " + words[0]);
                break;
        }
        foreach (Exception e in Engine.Errors.Skip(errors)) output.WriteLine("[error] " + e.GetType().Name + ": " + e.Message);
        return true;
    }

    static GameObject Find(string name, TextWriter output)
    {
        // The name must match exactly, and the first match in SceneObjects order wins.
        GameObject go = Engine.SceneObjects.FirstOrDefault(g => g.name == name);
        if (go == null) output.WriteLine("no object " + name);
        return go;
    }

    /// <summary>
    /// Each offset is 200 in mouse coordinates, and positive y is up.
    /// </summary>
    static readonly Dictionary<string, Vector3> Swipes = new Dictionary<string, Vector3> {
        { "left", new Vector3(-200f, 0f, 0f) }, { "right", new Vector3(200f, 0f, 0f) },
        { "up", new Vector3(0f, 200f, 0f) }, { "down", new Vector3(0f, -200f, 0f) } };

    /// <summary>Of the objects of that name, the one nearest the player along the run.</summary>
    static GameObject Nearest(string name, TextWriter output)
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // With no player, distance is measured from z 0. With the player at z 100 and coins at 95
        // and 130, the coin at 95 wins, at distance 5 against 30. OrderBy is stable, so on a tie
        // the earlier object in SceneObjects is kept.
        float z = player == null ? 0f : player.transform.position.z;
        GameObject go = Engine.SceneObjects.Where(g => g.name == name).OrderBy(g => Math.Abs(g.transform.position.z - z)).FirstOrDefault();
        if (go == null) output.WriteLine("no object " + name);
        return go;
    }

    static void Call(string[] words, TextWriter output)
    {
        GameObject go = Find(words[1], output);
        // A missing object is already reported by Find; a call with no method name returns
        // quietly.
        if (go == null || words.Length < 3) return;
        // The argument decides the arity: with one, only one-parameter methods qualify, and
        // without one, only parameterless methods do.
        string argument = words.Length > 3 ? words[3] : null;
        // Components are searched in GetComponents order. Each type is checked from the most
        // derived class upward, with DeclaredOnly so each level is looked at once. A subclass's
        // method is therefore found before its base's. The first match is invoked, and the search
        // stops there even if the call throws.
        foreach (Component c in go.GetComponents<Component>())
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == words[2] && x.GetParameters().Length == (argument == null ? 0 : 1));
                if (m == null) continue;
                object[] args = new object[0];
                if (argument != null)
                {
                    Type p = m.GetParameters()[0].ParameterType;
                    // A string parameter gets the text as is. Other types go through
                    // Convert.ChangeType with the invariant culture, so "3" becomes 3 for an int
                    // and "2.5" becomes 2.5 for a float. This conversion sits outside the try, so
                    // a text that cannot convert throws out of Run.
                    args = new object[] { p == typeof(string) ? argument : Convert.ChangeType(argument, p, CultureInfo.InvariantCulture) };
                }
                try
                {
                    object result = m.Invoke(c, args);
                    // Void methods return null, so only real return values are printed.
                    if (result != null) output.WriteLine(result);
                }
                catch (TargetInvocationException e)
                {
                    // Invoke wraps the method's exception, so the inner one is stored and Run
                    // reports the method's own exception type.
                    Engine.Errors.Add(e.InnerException);
                }
                return;
            }
        output.WriteLine("no method " + words[2] + " on " + words[1]);
    }

    /// <summary>Texts of active objects, active panels, the piano's keys, the player and what was laid in the world.</summary>
    public static void Show(TextWriter output)
    {
        // The header shows the scene name and the engine time to one decimal.
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0}, time {1:F1} s", Engine.CurrentScene, Time.time));
        foreach (GameObject go in Engine.SceneObjects)
        {
            Text text = go.GetComponent<Text>();
            // Empty texts are skipped, and newlines become " / " so that each object fits on one
            // line.
            if (text != null && text.text != "") output.WriteLine("  " + go.name + ": " + text.text.Replace("\n", " / "));
            Animator animator = go.GetComponent<Animator>();
            // Only names that Scenes registered through Panel are listed as panels, with the
            // Animator's last trigger appended when there is one.
            if (Scenes.Panels.Contains(go.name))
                output.WriteLine("  [" + go.name + "]" + (animator != null && animator.lastTrigger != null ? " " + animator.lastTrigger : ""));
        }
        GameObject piano = GameObject.FindGameObjectWithTag("Piano");
        if (piano != null)
        {
            Image[] keys = piano.GetComponent<Piano>().pianoKeys;
            // Keys are numbered from 1, and only visible, non-white keys are printed. Red is
            // tested first, so a colour with both r and g at 1 that is not white prints as "red".
            for (int i = 0; i < keys.Length; i++)
                if (keys[i].color.a > 0f && keys[i].color != Color.white)
                    output.WriteLine("  key " + (i + 1) + " " + (keys[i].color.r == 1f ? "red" : keys[i].color.g == 1f ? "green" : "lit"));
        }
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player == null) return;
        Vector3 at = player.transform.position;
        float[] lanes = GameController.Static.lanePositions;
        // The lane comes from an exact float match against lanePositions. With lanes {-2, 0, 2}, x
        // = 2 prints "lane 3 of 3", while an x of 1 during a lane change finds no match and prints
        // "lane 0 of 3".
        output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  player at z {0:F0}, lane {1} of {2}, height {3:F0}", at.z, Array.IndexOf(lanes, at.x) + 1, lanes.Length, at.y));
        // Clones are grouped by name. Each line gives the count and the z range, plus the tag of
        // the group's first member unless that tag is "Untagged".
        foreach (var laid in Engine.SceneObjects.Where(g => g.name.EndsWith("(Clone)")).GroupBy(g => g.name))
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  laid {0}{1} x{2}, z {3:F0} to {4:F0}", laid.Key,
                laid.First().tag == "Untagged" ? "" : " (" + laid.First().tag + ")", laid.Count(),
                laid.Min(g => g.transform.position.z), laid.Max(g => g.transform.position.z)));
    }
}
