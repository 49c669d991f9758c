// The start: does the engine's part and no more. It loads the menu scene and runs a frame, then
// reads a player's taps and the match's events as typed commands, one a line, each followed by a
// frame; the README lists them.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Start builds and starts the menu before any input is read. The loop ends at the end of
    /// input, when ReadLine gives null, or once Application.Quit has set Engine.quit, so lines
    /// after a quit are never read.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start()
    {
        Scenes.Register();
        Engine.Load(0);
        Engine.Frame();
    }

    /// <summary>
    /// Split with a count of 2 keeps everything after the first space as one argument:
    /// "Teams_selection 5" gives the name and "5", and a bare "Btn_Ftn" gives a null argument.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : null;
        int frames = 1;
        if (words[0] == "wait")
        {
            // Seconds become whole 0.1 s frames, so "wait 31" runs 310 frames and "wait 6.5" runs
            // 65. An unreadable value leaves the single frame.
            if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                frames = (int)Math.Round(seconds / Engine.frameSeconds);
            else
                Console.WriteLine("wait: " + arg + " is not a number of seconds");
        }
        else if (words[0] == "key")
        {
            // keysDown is cleared at the end of every frame, so a key is down only during the
            // frame this command runs.
            if (Enum.TryParse(arg, out KeyCode key))
                Engine.keysDown.Add(key);
            else
                Console.WriteLine("key: no key " + arg);
        }
        else if (words[0] == "show")
            Show();
        else if (words[0] == "goal")
            Tap("Goal_Ftn", arg);
        else
            Tap(words[0], arg);
        // When a frame ends in a scene load, the new scene's first frame also runs without
        // counting toward the wait, so the new scene's scripts are started and updated once before
        // the next command.
        for (int i = 0; i < frames && !Engine.quit; i++)
            if (Engine.Frame())
                Engine.Frame(); // the loaded scene's first frame, where its scripts start
    }

    // A button's OnClick: the public method of the loaded scene's scripts, with its one argument.
    static void Tap(string name, string arg)
    {
        // The first script, in the order its objects were created, that declares the method itself
        // takes the tap. DeclaredOnly leaves out inherited public methods such as StartCoroutine.
        foreach (MonoBehaviour script in Engine.Scripts())
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
                continue;
            object[] args;
            try
            {
                // Every parameter gets the same argument converted to its type, so "5" becomes an
                // int and "true" a bool. A method without parameters ignores it, and a null
                // argument for an int parameter throws here.
                args = method.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (Exception)
            {
                // Conversion can only fail when a parameter exists, so index 0 is there.
                Console.WriteLine(name + ": " + arg + " does not convert to " + method.GetParameters()[0].ParameterType.Name);
                return;
            }
            Engine.Safely(() => method.Invoke(script, args));
            return;
        }
        Console.WriteLine(name + ": no script of this scene has it");
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scenes[Application.loadedLevel].name);
        foreach (MonoBehaviour script in Engine.Scripts())
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Describe returns null for hidden objects, arrays with nothing shown and types it
                // doesn't print, such as strings, so those fields are skipped.
                string value = Describe(f.GetValue(script));
                if (value != null)
                    Console.WriteLine(script.GetType().Name + "." + f.Name + ": " + value);
            }
        Console.WriteLine("timeScale " + Time.timeScale + ", sound paused " + AudioListener.pause);
        Console.WriteLine("PlayerPrefs " + string.Join(" ", PlayerPrefs.stored.Select(p => p.Key + "=" + p.Value)));
    }

    static string Describe(object value)
    {
        // Cases are tried in order, and a hidden GameObject fails its guard and reaches default.
        // An active one prints "shown", its active children's indexes and any playing clip, e.g.
        // "shown, child 0".
        switch (value)
        {
            case int or float or bool:
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            case GameObject g when g.activeSelf:
                string children = Shown(Enumerable.Range(0, g.transform.childCount).Select(i => g.transform.GetChild(i).gameObject).ToArray());
                return "shown" + (children == "" ? "" : ", child " + children) + Playing(g);
            case GameObject[] array when Shown(array) != "":
                return "shown " + Shown(array);
            case Text text:
                return "\"" + text.text + "\"";
            case Image image:
                return "sprite " + image.sprite?.name + ", fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
            default:
                return null;
        }
    }

    // The indexes of the objects shown.
    static string Shown(GameObject[] objects) =>
        string.Join(" ", Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).Select(i => i + Playing(objects[i])));

    static string Playing(GameObject g)
    {
        Animation anim = g.GetComponent<Animation>();
        // Without an Animation component, anim is null and so is the clip.
        string clip = anim?.clips.Find(c => anim.IsPlaying(c.name))?.name;
        return clip == null ? "" : " playing " + clip;
    }
}
