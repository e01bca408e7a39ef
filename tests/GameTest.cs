using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world (no scenes, no saved prefs, no ads loaded) and reads what
/// the scripts and stand-ins write through Log.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Engine.Reset();
        AdStandIns.Reset();
        TouchControlsKit.InputManager.Reset();
        Console.SetOut(log);
    }

    public void Dispose() { Console.SetOut(console); }

    protected string Log { get { return log.ToString(); } }

    /// <summary>A scene object named name carrying T.</summary>
    protected static T Make<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

    /// <summary>Registers a scene that holds nothing, for a script to load.</summary>
    protected static void Empty(params string[] names) { foreach (string n in names) Engine.AddScene(n, () => { }); }
}
