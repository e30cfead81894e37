using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One engine and the scripts' static state: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static StringWriter output;

    // The example's scenes with "Titelscreen" loaded, on an empty engine, and the scripts' static state as at launch.
    public static void Title()
    {
        // Clear also drops objects that DontDestroyOnLoad kept, which Load alone would keep.
        Engine.objects.Clear();
        Engine.Frame(); // lets go of the keys that the last test held
        // The static instance would otherwise still point at a manager from an earlier test.
        AudioManager.instance = null;
        Pickup.count = 0;
        Scenes.Add();
        output = new StringWriter();
        // Output is caught before Load, so the "scene" line is in it too.
        Console.SetOut(output);
        Engine.Load("Titelscreen");
    }

    // "Game" loaded from the title, its scripts not yet started.
    public static void Game()
    {
        Title();
        Frames(1, "Fire1");
    }

    public static void Frames(int count, params string[] keys)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(keys);
        }
    }

    public static void FramesUntil(Func<bool> done)
    {
        // The cap makes a condition that never holds fail instead of looping forever.
        for (int i = 0; i < 1000; i++)
        {
            Engine.Frame();
            if (done())
            {
                return;
            }
        }
        Assert.Fail("not within 1000 frames");
    }

    /// <summary>
    /// First throws when no object has the name. It also finds inactive objects.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
}
