// Stand-in for the runtime's host side: settings, the disc prompt, and the run of the game's code.
using System.Text.Json;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime;

/// <summary>Ends the run of the game's code: the firmware's break, Ctrl+C, or a fault the stand-in can't go past.</summary>
public sealed class RunEndException(string message) : Exception(message);

public static class Runtime
{
    /// <summary>The disc image that the settings name (settings.json or interface.ini in the current folder).</summary>
    public static string CdPath { get; private set; } = "";

    /// <summary>The context and memory of the running game, held for the host's calls.</summary>
    public static CpuContext? Context { get; private set; }
    public static IMemory? Memory { get; private set; }

    internal static volatile bool StopRequested;

    public static void Initialize(string title)
    {
        CdPath = "";
        if (File.Exists("settings.json"))
        {
            using var json = JsonDocument.Parse(File.ReadAllText("settings.json"));
            if (json.RootElement.TryGetProperty("CdPath", out var path)) CdPath = path.GetString() ?? "";
        }
        else if (File.Exists("interface.ini"))
        {
            foreach (var line in File.ReadLines("interface.ini"))
            {
                var parts = line.Split('=', 2, StringSplitOptions.TrimEntries);
                if (parts.Length == 2 && parts[0].Equals("CdPath", StringComparison.OrdinalIgnoreCase)) CdPath = parts[1];
            }
        }
    }

    /// <summary>
    /// Stands in for the runtime's disc prompt: returns when the configured path or the disc given on
    /// the command line names a file; otherwise says which path is missing and ends the program.
    /// </summary>
    public static void WaitForValidDisc()
    {
        var given = Environment.GetCommandLineArgs().Skip(1).FirstOrDefault();
        if (File.Exists(CdPath) || (given != null && File.Exists(given))) return;
        var missing = given ?? CdPath;
        Console.Error.WriteLine(missing.Length == 0
            ? "No disc image: give a .cue file on the command line or set CdPath in settings.json."
            : $"Disc image not found: {Path.GetFullPath(missing)}");
        Environment.Exit(1);
    }

    public static void SetContext(CpuContext c, IMemory m)
    {
        Context = c;
        Memory = m;
    }

    /// <summary>Runs the game's code until it returns or the run ends (the firmware's break, Ctrl+C).</summary>
    public static void Run(Action action)
    {
        ConsoleCancelEventHandler stop = (_, e) => { e.Cancel = true; StopRequested = true; };
        Console.CancelKeyPress += stop;
        try
        {
            action();
        }
        catch (RunEndException end)
        {
            Console.WriteLine($"Run ended: {end.Message}");
        }
        finally
        {
            Console.CancelKeyPress -= stop;
            StopRequested = false;
        }
    }
}
