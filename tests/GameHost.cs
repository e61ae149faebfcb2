/*
 * Starts the program for a test by putting the main context on a new GameObject, sends Console
 * output to a buffer read through Log, and reads the root and container from private fields.
 * Dispose quits the frame loop and only then restores the console, so output written while
 * quitting is still captured.
 */
using System;
using System.IO;
using System.Reflection;
using Svelto.Context;
using Svelto.IoC;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as the example does (the context on a GameObject, frames, quit) and keeps
/// what it logs.
/// </summary>
internal sealed class GameHost : IDisposable
{
    private readonly StringWriter _log = new StringWriter();
    private readonly TextWriter _console = Console.Out;

    public readonly MainCompositionRoot root;
    public readonly IContainer container;

    public GameHost()
    {
        Console.SetOut(_log);
        GameObject holder = new GameObject("MainContext");
        MainContext context = holder.AddComponent<MainContext>();
        // A base type's private field is found only through the type that declares it, so the
        // generic base is named here rather than the component's own type.
        root = (MainCompositionRoot)typeof(UnityContext<MainCompositionRoot>)
            .GetField("_applicationRoot", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(context);
        container = (IContainer)typeof(MainCompositionRoot)
            .GetField("_container", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(root);
    }

    public string Log
    {
        get { return _log.ToString(); }
    }

    public void RunFrames(int count)
    {
        FrameLoop.RunFrames(count, 0.1f);
    }

    public void Dispose()
    {
        FrameLoop.Quit();
        Console.SetOut(_console);
    }
}
