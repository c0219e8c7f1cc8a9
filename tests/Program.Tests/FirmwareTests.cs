using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// The firmware stand-in, seen through the game's own heap in the main module: InitHeap (0x800112B8),
// malloc (0x800112F8), calloc (0x800115D0, clears through the firmware's bzero A(0x28)) and realloc
// (0x80011540, moves a block through the firmware's bcopy A(0x27)).
public class FirmwareTests
{
    private const uint InitHeap = 0x800112B8, Malloc = 0x800112F8, Realloc = 0x80011540, Calloc = 0x800115D0;
    private const uint Heap = 0x80100000, HeapSize = 0x10000;

    private static uint Call(CpuContext c, IMemory m, uint routine, uint a0, uint a1 = 0)
    {
        c.A0 = a0;
        c.A1 = a1;
        c.RA = 0;
        Dispatcher.Call(c, m, routine);
        return c.V0;
    }

    [Fact]
    public void CallocClearsAndReallocCopiesThroughTheFirmwaresMemoryFunctions()
    {
        var m = Machine.Join();
        var c = new CpuContext { SP = 0x801FFF00 };
        for (uint a = Heap; a < Heap + HeapSize; a++) m.WriteU8(a, 0xAA);
        Call(c, m, InitHeap, Heap, HeapSize);

        uint block = Call(c, m, Calloc, 16, 4);
        Assert.NotEqual(0u, block);
        for (uint i = 0; i < 64; i++) Assert.Equal(0, m.ReadU8(block + i));

        for (uint i = 0; i < 64; i++) m.WriteU8(block + i, (byte)(i * 3 + 1));
        // A block right behind keeps realloc from growing in place, so it moves and copies.
        Assert.NotEqual(0u, Call(c, m, Malloc, 32));
        uint moved = Call(c, m, Realloc, block, 256);
        Assert.NotEqual(0u, moved);
        Assert.NotEqual(block, moved);
        for (uint i = 0; i < 64; i++) Assert.Equal((byte)(i * 3 + 1), m.ReadU8(moved + i));
    }

}
