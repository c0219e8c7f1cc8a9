using MakeDisc;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// Start on a disc image (`Program <disc.cue>`) and on the configured disc (`Program`), through the
// program's own Main as the runtime starts it.
public class StartTests
{
    const uint Marker = 0x80020000;

    // A made disc whose executable is zero but for the two words the start-up reads (stack top
    // 0x200000, reserve 0x8000), a marker word, and a reset-callback table whose slot leads to a
    // `break`: system init calls it, and the firmware's break ends the run there.
    static string MakeDisc(string folder, uint marker)
    {
        Directory.CreateDirectory(folder);
        var exe = Executable.Create();
        Executable.SetWord(exe, 0x80060880, 0x00008000);
        Executable.SetWord(exe, 0x80060884, 0x00200000);
        Executable.SetWord(exe, Marker, marker);
        Executable.SetWord(exe, 0x8005F350, 0x8005F000);
        Executable.SetWord(exe, 0x8005F00C, 0x8005F020);
        Executable.SetWord(exe, 0x8005F020, 0x0000000D);
        var cue = Path.Combine(folder, "disc.cue");
        DiscImage.Write(cue, [(Executable.FileName, exe)]);
        return cue;
    }

    static void Configure(string folder, string cdPath) =>
        File.WriteAllText(Path.Combine(folder, "settings.json"), $"{{ \"CdPath\": {System.Text.Json.JsonSerializer.Serialize(cdPath)} }}");

    static (int Exit, string Output) Start(string folder, params string[] args)
    {
        var cwd = Environment.CurrentDirectory;
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Environment.CurrentDirectory = folder;
            var exit = (int)typeof(Recompiled.Entry).Assembly.EntryPoint!.Invoke(null, [args])!;
            return (exit, output.ToString());
        }
        finally
        {
            Console.SetOut(console);
            Environment.CurrentDirectory = cwd;
        }
    }

    [Fact]
    public void StartsOnTheDiscGivenOnTheCommandLine()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var given = MakeDisc(Path.Combine(folder, "given"), 0x11111111);
        Configure(folder, MakeDisc(Path.Combine(folder, "configured"), 0x22222222));

        var (exit, output) = Start(folder, given);

        var m = (PSMemory)Runtime.Memory!;
        Assert.Equal(0, exit);
        Assert.Equal(0x11111111u, m.ReadU32(Marker));       // the given disc, its header skipped
        Assert.Equal(0u, m.ReadU32(0x80010000));
        Assert.Equal(0x8006EA78u, m.ReadU32(0x8005E1A8));   // heap base
        Assert.Equal(0x00189580u, m.ReadU32(0x8005E1AC));   // 0x200000 - 0x8000 - 8 - 0x6EA78
        Assert.Equal(0x8006EA7Cu, m.ReadU32(0x80060A38));   // InitHeap's block header
        Assert.Equal(0x0018957Cu, m.ReadU32(0x80060A40));
        Assert.Equal(0x801F8000u, m.ReadU32(0x80060A48));
        Assert.Equal(1u, m.ReadU32(0x800608A4));            // main was entered
        Assert.Contains("break", output);
    }

    [Fact]
    public void StartsWithNoArgumentOnTheConfiguredDiscFromAnotherFolder()
    {
        var elsewhere = Directory.CreateTempSubdirectory().FullName;
        var cue = MakeDisc(Path.Combine(elsewhere, "disc"), 0x33333333);
        var settings = Path.Combine(AppContext.BaseDirectory, "settings.json");
        var shipped = File.ReadAllText(settings);
        try
        {
            Configure(AppContext.BaseDirectory, cue);
            var (exit, _) = Start(elsewhere);

            Assert.Equal(0, exit);
            Assert.Equal(0x33333333u, ((PSMemory)Runtime.Memory!).ReadU32(Marker));
        }
        finally
        {
            File.WriteAllText(settings, shipped);
        }
    }
}
