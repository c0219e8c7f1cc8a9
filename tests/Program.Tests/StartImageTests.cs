using System.Runtime.CompilerServices;
using System.Text.Json;
using MakeDisc;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// The README's start on the disc made from stubs/MakeDisc/start.txt, through the program's own Main:
// the game's code goes through start-up, system init, the scan of the disc, the load and check of the
// overlay and the level set-up, to the break that the image's jump table leads to.
public class StartImageTests
{
    static string SpecPath([CallerFilePath] string here = "") =>
        Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here)!, "../../stubs/MakeDisc/start.txt"));

    [Fact]
    public void TheMadeDiscRunsThroughSystemInitAndTheOverlayCheckToItsBreak()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var (files, placeAt) = Spec.Load(SpecPath());
        var cue = Path.Combine(folder, "start.cue");
        DiscImage.Write(cue, files, placeAt);
        File.WriteAllText(Path.Combine(folder, "settings.json"), JsonSerializer.Serialize(new { CdPath = cue }));

        var (cwd, console, output) = (Environment.CurrentDirectory, Console.Out, new StringWriter());
        try
        {
            Environment.CurrentDirectory = folder;
            Console.SetOut(output);
            typeof(Recompiled.Entry).Assembly.EntryPoint!.Invoke(null, new object[] { new[] { cue } });
        }
        finally
        {
            Console.SetOut(console);
            Environment.CurrentDirectory = cwd;
        }

        var m = (PSMemory)Runtime.Memory!;
        // Start-up (boot-path.md §4, checkpoint A): heap base and size.
        Assert.Equal(0x8006EA78u, m.ReadU32(0x8005E1A8));
        Assert.Equal(0x00189580u, m.ReadU32(0x8005E1AC));
        // System init (checkpoint B).
        Assert.Equal(12345u, m.ReadU32(0x800609D4));
        Assert.Equal(0u, m.ReadU32(0x80061054));
        for (uint a = 0x80060B90; a <= 0x80060B9C; a += 4) Assert.Equal(0x6396347Fu, m.ReadU32(a));
        Assert.Equal(0x1000u, m.ReadU32(0x800690B4));
        Assert.Equal(0xFFFFFFFFu, m.ReadU32(0x800691FC));
        Assert.Equal(2u, m.ReadU32(0x80061A78));
        // The scan recorded the overlay (sector 1505, 0x3800 bytes); it was loaded to 0x8006EA78 and
        // passed its check at the first try, and the warpscus table resolves.
        Assert.Equal((1505u, 0x3800u), (m.ReadU32(0x8006C7B4) & 0x7FFFFF, m.ReadU32(0x8006C7B8) & 0x1FFFF));
        var overlay = files.Single(f => f.Name == "S0/OVL0.BIN").Data;
        Assert.Equal(overlay[..0x3778], m.Ram.Slice(0x6EA78, 0x3778).ToArray());
        Assert.Equal(0u, m.ReadU32(0x800608F4));
        Assert.Equal(0x8006F64Cu, m.ReadU32(0x8005BEEC));
        Assert.True(Dispatcher.Holds(0x8006F64C));
        Assert.Equal(4u, m.ReadU32(0x800721F0));   // func_8006F64C ran through record 21
        Assert.Contains("level set up: 21 units", output.ToString());
        Assert.Contains("Run ended: break at 0x80010F00", output.ToString());
    }
}
