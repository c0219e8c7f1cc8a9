using System.Text;
using MakeDisc;
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// Which tables the dispatcher runs: main from the start, the warpscus overlay once the game has read
// it to its Base, and the spyro executable after the firmware's LoadExec.
public sealed class DispatcherTests : IDisposable
{
    readonly string _folder = Directory.CreateTempSubdirectory().FullName;
    readonly PSMemory _m = new(8388608u);
    readonly CpuContext _c = new() { SP = 0x801FFF00 };
    DiscFs? _disc;

    // A made disc attached, and the parts joined with the fallback off, so that an address no loaded
    // table holds is an error.
    void Start(params (string Name, byte[] Data, int Lba)[] files)
    {
        var cue = Path.Combine(_folder, "disc.cue");
        DiscImage.Write(cue, files.Select(f => (f.Name, f.Data)), files.Select(f => (f.Name, f.Lba)));
        _disc = DiscFs.Open(cue);
        _m.SetCd(new CdController(_disc, _m));
        Machine.Join(_m, fallback: false);
    }

    public void Dispose() => _disc?.Dispose();

    [Fact]
    public void TheWarpscusOverlayRunsOnceTheGameHasReadItToItsBase()
    {
        Start(("S0/OVERLAY.BIN", new byte[7 * 2048], 1505));
        const uint block = 0x80100000;
        _m.WriteU32(0x80060908, block);
        _m.WriteU32(block + 20, 5);
        _c.A0 = 9;

        // func_80070F0C resets the counter of the block at [0x80060908]; before the load it isn't there.
        Assert.Throws<RunEndException>(() => Dispatcher.Call(_c, _m, 0x80070F0C));

        // The game's own read routine: 7 sectors from sector 1505 to 0x8006EA78, the overlay's Base.
        (_c.A0, _c.A1, _c.A2) = (7, 1505, 0x8006EA78);
        Dispatcher.Call(_c, _m, 0x80032268);
        Assert.Equal(1u, _c.V0);

        _c.A0 = 9;
        Dispatcher.Call(_c, _m, 0x80070F0C);
        Assert.Equal(9u, _m.ReadU32(block + 16));
        Assert.Equal(0u, _m.ReadU32(block + 20));
    }

    [Fact]
    public void LoadExecSwitchesToTheSpyroTable()
    {
        // The executable's entry is 0x80032F40, which both tables hold: main's stores A3 on the
        // stack, spyro's clears the word at GP+2256 and, on zeroed data, returns 0.
        const uint gp = 0x80070000;
        Start(("GAME2.EXE", Executable.Create(pc0: 0x80032F40, gp: gp), 96236));
        _m.WriteU32(gp + 2256, 0xFFFFFFFF);
        var name = Encoding.ASCII.GetBytes("cdrom:\\GAME2.EXE;1\0");
        for (int i = 0; i < name.Length; i++) _m.WriteU8(0x80100000 + (uint)i, name[i]);
        (_c.A0, _c.A1, _c.A2) = (0x80100000, 0x801FFF00, 0);

        // main's firmware stub for LoadExec, A(0x51); the executable's entry returns, and so the run ends.
        Assert.Throws<RunEndException>(() => Dispatcher.Call(_c, _m, 0x80048B88));

        Assert.Equal(0u, _c.V0);
        Assert.Equal(0u, _m.ReadU32(gp + 2256));
        Dispatcher.Call(_c, _m, 0x8002B438);                                        // spyro only
        Assert.Throws<RunEndException>(() => Dispatcher.Call(_c, _m, 0x80011628));  // main only
    }
}
