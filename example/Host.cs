// The start of the game, in place of the Unity player: loads the GamePlay scene, runs frames and
// passes a player's typed commands, one a line from standard input, to the scene (see README).
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no state of its own. Every command looks its object up again by name below UI Root, so a
/// typed path stays valid only while the hierarchy keeps those names and sibling order.
/// </summary>
public static class Host
{
    /// <summary>
    /// Reads lines until standard input ends. Run returns an empty string for a command that
    /// succeeded, so only error messages, the help text and show output are printed.
    /// </summary>
    public static void Main()
    {
        Launch();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string output = Run(line);
            if (output.Length > 0)
            {
                Console.WriteLine(output);
            }
        }
    }

    /// <summary>
    /// Register has to come first, because it supplies the builder for the scene name that the load
    /// asks for. The load is asynchronous, and one frame is run here so that it can proceed before
    /// the first command is read.
    /// </summary>
    public static void Launch()
    {
        Scenes.Register();
        SceneManager.LoadSceneAsync("GamePlay");
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// Runs one command, then one frame, and returns what the command prints.
    /// </summary>
    public static string Run(string line)
    {
        // A count of 3 keeps any spaces inside the text of a type command: "type A/B hello world"
        // gives ["type", "A/B", "hello world"]. An empty or blank line trims to "" and splits into
        // [""], which matches the empty case.
        string output = Command(line.Trim().Split(' ', 3));
        // The frame runs even when the command failed or was empty, so an empty line still
        // advances the game by one frame.
        EngineLoop.RunFrame();
        return output;
    }

    static string Command(string[] words)
    {
        // With only a command word given, path is "". For wait, this word holds the seconds rather
        // than a path.
        string path = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
                // Active returns null in three cases: no object at the path, an object that is
                // inactive in its hierarchy, or an object without the component. This one message
                // covers all three.
                UIButton button = Active<UIButton>(path);
                if (button == null)
                {
                    return "no active button at " + path;
                }
                button.Press();
                return "";
            case "type":
                UIInput input = Active<UIInput>(path);
                if (input == null)
                {
                    return "no active input at " + path;
                }
                // The setter runs onChange only when the text differs from the current one.
                // Leaving the text out sets "", which clears the input.
                input.value = words.Length > 2 ? words[2] : "";
                return "";
            case "toggle":
                UIToggle toggle = Active<UIToggle>(path);
                if (toggle == null)
                {
                    return "no active toggle at " + path;
                }
                // Flipping the value through the property runs the toggle's onChange delegates
                // with UIToggle.current pointing at this toggle.
                toggle.value = !toggle.value;
                return "";
            case "wait":
                // The wait counts game time, not wall time. With Time.time at 10 and "wait 2.5",
                // end is 12.5 and frames run until Time.time reaches it; Run then adds one more
                // frame. Zero or a negative number runs no frame in the loop.
                float end = Time.time + float.Parse(path, CultureInfo.InvariantCulture);
                while (Time.time < end)
                {
                    EngineLoop.RunFrame();
                }
                return "";
            case "show":
                return Show();
            case "":
                return "";
            default:
                return "commands: click PATH, type PATH TEXT, toggle PATH, wait SECONDS, show";
        }
    }

    /// <summary>
    /// The object at a path below UI Root; a part "name[i]" picks the i-th (from 0) of the
    /// children that share that name.
    /// </summary>
    public static Transform Find(string path)
    {
        GameObject root = GameObject.Find("UI Root");
        if (root == null)
        {
            return null;
        }
        Transform current = root.transform;
        // An empty path splits into one empty part, which matches only a child whose name is
        // empty.
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int index = 0;
            // Requiring bracket > 0 makes a part that starts with '[' a plain name. For "Row[12]"
            // the length is 7 and bracket is 3, so the name is "Row" and Substring(4, 2) gives
            // "12".
            int bracket = part.LastIndexOf('[');
            if (bracket > 0 && part.EndsWith("]"))
            {
                name = part.Substring(0, bracket);
                index = int.Parse(part.Substring(bracket + 1, part.Length - bracket - 2), CultureInfo.InvariantCulture);
            }
            Transform next = null;
            // The post-decrement counts down across same-named children. With index 1, the first
            // match sees 1 and is skipped, and the second sees 0 and is taken. Inactive children
            // are counted as well, which matches how Show numbers its paths.
            for (int i = 0; i < current.childCount && next == null; i++)
            {
                if (current.GetChild(i).gameObject.name == name && index-- == 0)
                {
                    next = current.GetChild(i);
                }
            }
            if (next == null)
            {
                return null;
            }
            current = next;
        }
        return current;
    }

    /// <summary>
    /// activeInHierarchy requires the object and all of its ancestors to be active. A found object
    /// without the component still yields null.
    /// </summary>
    static T Active<T>(string path) where T : Component
    {
        Transform found = Find(path);
        return found != null && found.gameObject.activeInHierarchy ? found.GetComponent<T>() : null;
    }

    /// <summary>
    /// Each active label with text as "PATH: text", each active button as "[PATH]", then the music.
    /// </summary>
    static string Show()
    {
        var screen = new StringBuilder();
        GameObject root = GameObject.Find("UI Root");
        if (root == null)
        {
            // Returned while no UI Root exists, for example before the scene builder has run.
            return "(loading)";
        }
        Show(root.transform, "", screen);
        // The music line comes last and has no line break of its own; Main's WriteLine ends it.
        AudioSource music = GameObject.Find("GameMusicManager").GetComponent<AudioSource>();
        screen.Append("music: " + music.clip.name + (music.isPlaying ? ", playing" : ", stopped") + (music.mute ? ", muted" : ""));
        return screen.ToString();
    }

    /// <summary>
    /// Walks the tree depth-first and builds each path relative to UI Root, without the root's own
    /// name, so every printed path can be given to click, type or toggle.
    /// </summary>
    static void Show(Transform parent, string parentPath, StringBuilder screen)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            // Skipping an inactive child also skips its whole subtree, so everything printed is
            // active in the hierarchy.
            if (!child.activeSelf)
            {
                continue;
            }
            // index counts earlier siblings that have the same name, inactive ones included,
            // exactly as Find counts them. A bracket is added only when the name is shared: with
            // three children named "Label", the second prints as "Label[1]". A unique name prints
            // bare, and Find reads that as index 0.
            int same = 0;
            int index = 0;
            for (int j = 0; j < parent.childCount; j++)
            {
                if (parent.GetChild(j).gameObject.name == child.name)
                {
                    index = j < i ? index + 1 : index;
                    same++;
                }
            }
            string path = parentPath + child.name + (same > 1 ? "[" + index + "]" : "");
            UILabel label = child.GetComponent<UILabel>();
            if (label != null && label.text.Length > 0)
            {
                // Line breaks become spaces so each label stays on one output line.
                screen.AppendLine(path + ": " + label.text.Replace("\r\n", " ").Replace("\n", " "));
            }
            if (child.GetComponent<UIButton>() != null)
            {
                screen.AppendLine("[" + path + "]");
            }
            Show(child.transform, path + "/", screen);
        }
    }
}
