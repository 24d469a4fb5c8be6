using System.Collections.Generic;
using System.Reflection;
using SLMA;
using BepInEx.Bootstrap;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's world for the tests: its content, and both plug-ins loaded through the chain loader as the host does,
/// with Dalnoria's message box switched off by the code's own switch.
/// </summary>
public static class World
{
    static bool loaded;

    public static void Load()
    {
        if (loaded) return;
        loaded = true;
        Dalnoria.UManager.是否弹窗 = false;
        GameContent.Build();
        Chainloader.Start(new[] { typeof(SLMA.UPool).Assembly.Location, typeof(Dalnoria.UManager).Assembly.Location });
    }

    /// <summary>Dalnoria's own pool (UPool.MyPool answers the calling assembly).</summary>
    public static GameObject Pool(string key)
    {
        var pools = (Dictionary<Assembly, UPool>)typeof(UPool).GetField("instances", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        return pools[typeof(Dalnoria.UManager).Assembly].GetObject(key);
    }

    /// <summary>Runs frames of the given length.</summary>
    public static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++) Engine.Step(seconds);
    }
}
