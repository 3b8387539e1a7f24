// The host program: registers the game's scenes, loads the first one and plays the user's typed commands,
// each a line, in frames of 1/30 s, until the input ends or `quit`.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Frame();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0) Play(words, line);
        }
    }

    static void Play(string[] words, string line)
    {
        float seconds;
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            Engine.Wait(seconds);
            return;
        }
        if (words[0] == "show" && words.Length == 1)
        {
            foreach (var item in Engine.Listing()) Console.WriteLine(item);
            return;
        }
        if (words[0] == "tap" && words.Length == 1) Engine.Press(null);
        else if (words[0] == "key" && words.Length == 2 && words[1] == "escape") Engine.Key(KeyCode.Escape);
        else if (words[0] == "click" && words.Length == 2)
        {
            var target = Named(words[1]);
            if (target == null) return;
            if (Engine.Hidden(target))
            {
                Console.WriteLine(words[1] + " is hidden and can't be hit");
                return;
            }
            Engine.Press(target);
        }
        else if (words[0] == "touch" && words.Length == 3)
        {
            GameObject a = Named(words[1]), b = Named(words[2]);
            if (a == null || b == null) return;
            Engine.Touch(a, b);
        }
        else
        {
            Console.WriteLine("unknown command: " + line.Trim() + " (wait SECONDS, tap, click NAME, key escape, touch A B, show, quit)");
            return;
        }
        // the frames after the input: a press's OnMouseUp, and the first frame of a scene it loads
        Engine.Wait(2 * Engine.FrameLength);
    }

    static GameObject Named(string name)
    {
        var found = Engine.Find(name);
        if (found == null) Console.WriteLine("no object " + name + " in this scene");
        return found;
    }
}
