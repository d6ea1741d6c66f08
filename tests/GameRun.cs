using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's managers are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the start does, in a data folder of its own, with the log captured.
/// </summary>
public abstract class GameRun : IDisposable
{
    readonly string m_dataDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    protected readonly StringBuilder log = new StringBuilder();
    protected StringWriter screen;

    protected GameRun()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", m_dataDir);
        Console.SetError(new StringWriter(log));
        Scenes.Register();
    }

    /// <summary>Starts the game afresh and types the commands; returns all it printed.</summary>
    protected string Play(string commands)
    {
        Engine.Reset();
        screen = new StringWriter();
        Engine.Run("Splash", new StringReader(commands), screen);
        return screen.ToString();
    }

    /// <summary>The screen as it is now.</summary>
    protected string Now()
    {
        int start = screen.GetStringBuilder().Length;
        Engine.PrintScreen();
        return screen.ToString().Substring(start);
    }

    protected static string Last(string output)
    {
        return output.Substring(output.LastIndexOf("---", StringComparison.Ordinal));
    }

    /// <summary>Taps every layer and side of the current order, then waits for the next one.</summary>
    protected static void ServeOrder()
    {
        foreach (ConfigBurgerLayer.BURGER_LAYER layer in MainCode_Gameplay.Instance.LIST_ORDER_BURGER.ToArray())
            Engine.Tap(layer.ToString());
        foreach (ConfigBurgerLayer.WATER water in MainCode_Gameplay.Instance.LIST_ORDER_WATER.ToArray())
            Engine.Tap(water.ToString());
        Engine.Wait(0.5f);
    }

    public void Dispose()
    {
        Engine.Reset();
        Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
        Directory.Delete(m_dataDir, true);
    }
}
