using System.Linq;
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

    /// <summary>Runs frames of the given length.</summary>
    public static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++) Engine.Step(seconds);
    }
}
