using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene and fresh PlayerPrefs, with the console captured for the log lines
/// (sounds, analytics, scene loads) that the scripts write.
/// </summary>
public abstract class ScreenTest : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected ScreenTest()
    {
        Host.Boot();
        Host.Fresh();
        Console.SetOut(log);
    }

    public void Dispose() { Console.SetOut(console); }

    protected string Log { get { return log.ToString(); } }

    protected static GameObject Find(string name) { return Host.Find(name); }

    protected static bool Shown(string name)
    {
        try { return Host.Find(name) != null; } catch (ArgumentException) { return false; }
    }

    protected static T Get<T>(string name) { return Host.Find(name).GetComponent<T>(); }
}
