using MakeDisc;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// The CD side, seen through the game's own read routine on a disc made by the disc maker.
public class DiscTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("disc-tests-").FullName;

    public void Dispose() => Directory.Delete(_dir, true);

    [Fact]
    public void GameReadRoutineCopiesSectorsIntoMemory()
    {
        // Two sectors of a file placed far out on the disc (the track file stays sparse).
        var data = new byte[4096];
        for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7 + i / 2048);
        string cue = Path.Combine(_dir, "disc.cue");
        DiscImage.Write(cue, [("S0/DATA.BIN", data)], [("S0/DATA.BIN", 96236)]);

        var m = new PSMemory(8388608u);
        using var disc = DiscFs.Open(cue);
        m.SetCd(new CdController(disc, m));
        Machine.Join(m);

        // func_80032268(sectors, lba, buffer): CdIntToPos, CdControl(Setloc), CdRead, CdReadSync.
        var c = new CpuContext { SP = 0x801FFF00, A0 = 2, A1 = 96236, A2 = 0x80100000 };
        Dispatcher.Call(c, m, 0x80032268);

        Assert.Equal(1u, c.V0);
        Assert.Equal(data, m.Ram.Slice(0x100000, data.Length).ToArray());
        Assert.Equal(0u, m.ReadU32(0x80100000 + 4096));
    }

}
