using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: tests run one at a time, each from a scene load.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    static StringWriter log = new StringWriter();

    /// <summary>
    /// Scenes must be registered before the first Load, and this runs before any member of Game is
    /// used.
    /// </summary>
    static Game() { Scenes.Register(); }

    // What the game printed since the last scene load that a test made.
    public static string Log { get { return log.ToString(); } }

    public static void Load(string scene)
    {
        // A test that ends paused leaves timeScale at 0. Resetting it stops the next scene from
        // starting frozen.
        Time.timeScale = 1;
        // Each load gets a fresh writer, so Log and Count only see output from this scene onward.
        log = new StringWriter();
        Console.SetOut(log);
        Application.LoadLevel(scene);
        // Two frames run before returning, so checks see the scene after its start-up.
        Engine.Frame();
        Engine.Frame();
    }

    // A match of the chosen team and overs at level 1, as the menus leave it.
    public static void Match(int team = 4, int overs = 5)
    {
        SelectTeamFlag.Index_Player = team;
        SelectOvers.OverSelected = overs;
        XPButton.currentLevel = 1;
        Load("GameScene");
    }

    public static void Click(string name)
    {
        Engine.Press(Engine.Find(name));
        // Two frames give the press time to be handled before the test checks the result.
        Engine.Wait(2 * Engine.FrameLength);
    }

    // One ball: wait for it to be bowled, then the taps and contacts given, then the ball reaches the edge.
    public static void Deliver(params string[] what)
    {
        Engine.Wait(1.1f);
        foreach (var w in what)
        {
            // "tap" is a press on no object.
            if (w == "tap") Engine.Press(null);
            else Engine.Touch(Engine.Find("Ball"), Engine.Find(w));
        }
        // Every ball ends at the boundary. A ball with no contacts given counts as a dot.
        Engine.Touch(Engine.Find("Ball"), Engine.Find("Boundary"));
    }

    public static string Sprite(string name) { return Engine.Find(name).GetComponent<SpriteRenderer>().sprite.name; }

    public static bool Shown(string name) { return !Engine.Hidden(Engine.Find(name)); }

    /// <summary>
    /// Whole trimmed lines are compared, so a line that only contains the text is not counted.
    /// </summary>
    public static int Count(string line) { return Log.Split('\n').Count(l => l.Trim() == line); }
}
