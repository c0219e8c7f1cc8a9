using System.Text;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests;

// The game's own rules that the jobs rest on, each run through the dispatch tables as the program
// joins them: the heap, the loader's checksum and verify loop and the disc position arithmetic of
// the first executable, the graphics state routines of the second, and the overlay's level block.
public sealed class GameRulesTests : IDisposable
{
    const uint Heap = 0x80100000, Buf = 0x80180000;
    const uint InitHeap = 0x800112B8, Malloc = 0x800112F8, Free = 0x8001152C, Realloc = 0x80011540;
    const uint FreePtr = 0x80060A38, End = 0x80060A48;
    const uint DebugLevel = 0x8006E892, Reverse = 0x8006E893, GraphType = 0x8006E890;
    readonly PSMemory _m = new(8388608u);
    readonly CpuContext _c = new() { SP = 0x801FFF00 };

    public GameRulesTests()
    {
        Machine.Join(_m, fallback: false);
    }

    public void Dispose()
    {
        Runtime.StopRequested = false;
    }

    uint Call(uint address, uint a0 = 0, uint a1 = 0)
    {
        (_c.A0, _c.A1) = (a0, a1);
        Dispatcher.Call(_c, _m, address);
        return _c.V0;
    }

    uint U32(uint a) => _m.ReadU32(a);
    void Put(uint a, string s) { foreach (var b in Encoding.ASCII.GetBytes(s + "\0")) _m.WriteU8(a++, b); }

    // Runs the call with the console captured and returns what it printed.
    static string Printed(Action call, TextWriter? into = null)
    {
        var (console, output) = (Console.Out, into ?? new StringWriter());
        Console.SetOut(output);
        try { call(); }
        finally { Console.SetOut(console); }
        return output.ToString()!;
    }

    // A header word sits before each block: its size, bit 0 set when free; 0xFFFFFFFE ends the list.
    [Fact]
    public void TheHeapSplitsAFreedBlockForSmallerRequestsAndRefusesOnePastItsEnd()
    {
        Call(InitHeap, Heap, 0x1000);
        Assert.Equal(Heap + 0x1004, U32(End));          // span rounded down to 4, plus 4
        Assert.Equal(0xFFCu, U32(0x80060A40));

        Assert.Equal(Heap + 4, Call(Malloc, 13));       // rounded up to 16
        Assert.Equal(16u, U32(Heap));
        Assert.Equal(Heap + 24, Call(Malloc, 16));
        Assert.Equal(0xFFFFFFFEu, U32(Heap + 40));

        Call(Free, Heap + 4);
        Assert.Equal(17u, U32(Heap));
        Assert.Equal(Heap + 4, Call(Malloc, 8));        // split: 8 used, then a free 4 at +12
        Assert.Equal(8u, U32(Heap));
        Assert.Equal(5u, U32(Heap + 12));
        Assert.Equal(Heap + 16, Call(Malloc, 4));       // the remainder is an exact fit
        Assert.Equal(4u, U32(Heap + 12));

        // Room left: the end marker at +40 becomes the next header, and the next marker must fit.
        Assert.Equal(0u, Call(Malloc, 0xFD4));
        Assert.Equal(Heap + 44, U32(FreePtr));          // a refused request leaves the pool as it was
        Assert.Equal(Heap + 44, Call(Malloc, 0xFD0));
        Assert.Equal(0xFFFFFFFEu, U32(Heap + 0xFFC));   // the last word of the span
    }

    [Fact]
    public void ReallocGrowsTheLastBlockInPlaceAndShrinksKeepingTheBytes()
    {
        Call(InitHeap, Heap, 0x1000);
        Call(Malloc, 16);
        uint q = Call(Malloc, 16);
        for (uint i = 0; i < 16; i++) _m.WriteU8(q + i, (byte)(i + 1));

        Assert.Equal(q, Call(Realloc, q, 40));          // the end marker after it moves on
        Assert.Equal(40u, U32(q - 4));
        Assert.Equal(0xFFFFFFFEu, U32(q + 40));
        Assert.Equal(0x04030201u, U32(q));
        Assert.Equal(0x100F0E0Du, U32(q + 12));

        Assert.Equal(q, Call(Realloc, q, 8));           // the cut-off 28 bytes become a free block
        Assert.Equal(8u, U32(q - 4));
        Assert.Equal(29u, U32(q + 8));
        Assert.Equal(0x08070605u, U32(q + 4));
        Assert.Equal(q + 12, Call(Malloc, 28));
    }

    // func_80011110 can't grow the first block (a used one follows) and gives 0, so realloc
    // allocates, copies and frees.
    [Fact]
    public void ReallocMovesABlockThatCannotGrowInPlace()
    {
        Call(InitHeap, Heap, 0x1000);
        uint p = Call(Malloc, 16);
        Call(Malloc, 16);
        for (uint i = 0; i < 16; i++) _m.WriteU8(p + i, (byte)(0xA0 + i));

        uint moved = Call(Realloc, p, 32);

        Assert.Equal(Heap + 44, moved);
        Assert.Equal(0xA3A2A1A0u, U32(moved));
        Assert.Equal(0xAFAEADACu, U32(moved + 12));
        Assert.Equal(17u, U32(p - 4));                  // the old block is free
    }

    [Fact]
    public void TheLoaderChecksumGatesTheOverlayVerifyLoop()
    {
        // Seed 0x12345678; per byte of each whole word, low first: add, then rotate left by 3.
        // +1 -> 0x91A2B3C8, +2 -> 0x8D159E54, +3 -> 0x68ACF2BC, +4 -> 0x45679603.
        foreach (var (i, b) in new byte[] { 1, 2, 3, 4, 0xAA, 0xBB }.Index()) _m.WriteU8(Buf + (uint)i, b);
        Assert.Equal(0x45679603u, Call(0x80012634, Buf, 6));   // the 2 bytes past the word are left out
        Assert.Equal(0x12345678u, Call(0x80012634, Buf, 0));

        // func_80016234(60) with the reload flag [0x800608A4] clear checks S1 sectors at 0x8006EA78
        // against their last word, which it clears first; then it sets up the heap below the stack.
        const uint overlay = 0x8006EA78, last = overlay + 2048 - 4, gp = 0x80070000;
        for (uint i = 0; i < 2048 - 4; i += 4) _m.WriteU32(overlay + i, i * 0x9E3779B1);
        uint sum = Call(0x80012634, overlay, 2048);
        (_c.GP, _c.S1) = (gp, 1);
        _m.WriteU32(0x80060880, 0x8000);                // stack size
        _m.WriteU32(0x80060884, 0x200000);              // memory size
        Put(0x800608F8, "retry %d\n");

        // A mismatch counts a retry and prints it; the stop request ends the loop at its next poll.
        _m.WriteU32(last, sum + 1);
        var printed = Printed(() => Assert.Throws<RunEndException>(() => Call(0x80016234, 60)), new StopOnWrite());
        Runtime.StopRequested = false;
        Assert.Equal("retry 0\n", printed);             // the count before this retry
        Assert.Equal(1u, U32(gp + 124));

        _m.WriteU32(last, sum);
        Assert.Equal(0xFFFFFF01u, Call(0x80016234, 60));
        Assert.Equal(0u, U32(last));
        Assert.Equal(1u, U32(gp + 124));
        Assert.Equal(1u, _c.S1);
        Assert.Equal(0x801F8004u, U32(End));            // heap 0x80072230 .. 0x801F8000
        Assert.Equal(0x80072234u, U32(0x80060908));     // the level block, the heap's first
    }

    // A console that asks the run to stop once something is printed.
    sealed class StopOnWrite : StringWriter
    {
        public override void Write(string? value) { base.Write(value); Runtime.StopRequested = true; }
    }

    [Fact]
    public void CdIntToPosWritesBcdMinuteSecondFrameTwoSecondsAhead()
    {
        foreach (var (lba, msf) in new[] { (0, 0x000200), (4200, 0x005800), (4349, 0x005974), (4350, 0x010000), (106792, 0x234567) })
        {
            Assert.Equal(Buf, Call(0x80045E68, (uint)lba, Buf));
            Assert.Equal(msf, _m.ReadU8(Buf) << 16 | _m.ReadU8(Buf + 1) << 8 | _m.ReadU8(Buf + 2));
            Assert.Equal((uint)lba, Call(0x80045F6C, Buf));    // CdPosToInt_main undoes it
        }
    }

    // The print hook at 0x8006E88C is a pointer in the executable's data (the game's printf needs
    // more of that data); here it is the firmware's printf: vector 0xA0 with 0x3F in T1, which
    // these routines leave alone. The formats are made here too.
    void StartSecondExecutable()
    {
        Dispatcher.Load("spyro");
        _m.WriteU32(0x8006E88C, 0xA0);
        _c.T1 = 0x3F;
        Put(0x800116DC, "reverse %d\n");
        Put(0x800116F4, "debug %d %d %d\n");
    }

    [Fact]
    public void SetGraphDebugReturnsTheOldLevelAndPrintsOnlyForANonzeroOne()
    {
        StartSecondExecutable();
        _m.WriteU8(GraphType, 1);
        _m.WriteU8(Reverse, 1);
        string printed = Printed(() =>
        {
            Assert.Equal(0u, Call(0x8005B6DC, 0x100));  // only the low byte: level 0, no print
            Assert.Equal(0u, Call(0x8005B6DC, 2));
            Assert.Equal(2u, Call(0x8005B7FC));         // GetGraphDebug
            Assert.Equal(2u, Call(0x8005B6DC, 0));
        });
        Assert.Equal("debug 2 1 1\n", printed);
        Assert.Equal(0, _m.ReadU8(DebugLevel));
    }

    // The display table at [0x8006E888] holds the game's control-port routines: entry 0x10 sends a
    // command (func_8005D894, keeping its low byte per command at 0x8005F9C4), entry 0x28 reads it
    // back (func_8005D8BC).
    [Fact]
    public void SetGraphReverseReturnsTheOldFlagAndSendsTheDisplayCommands()
    {
        StartSecondExecutable();
        const uint table = 0x80101000, kept = 0x8005F9C4;
        _m.WriteU32(0x8006E888, table);
        _m.WriteU32(table + 0x10, 0x8005D894);
        _m.WriteU32(table + 0x28, 0x8005D8BC);
        _m.WriteU32(0x8005E964, 0x1F801814);            // the control port
        _m.WriteU8(kept + 0x08, 0x12);                  // the display mode last sent
        _m.WriteU8(GraphType, 2);
        _m.WriteU8(DebugLevel, 2);

        Assert.Equal("reverse 1\n", Printed(() => Assert.Equal(0u, Call(0x8005B5C8, 1))));
        Assert.Equal(1, _m.ReadU8(Reverse));
        Assert.Equal(0x92, _m.ReadU8(kept + 0x08));     // 0x08000000 | 0x80 | the mode
        Assert.Equal(0x01, _m.ReadU8(kept + 0x20));     // type 2: 0x20000501

        _m.WriteU8(DebugLevel, 1);                      // below 2: no print
        Assert.Equal("", Printed(() => Assert.Equal(1u, Call(0x8005B5C8, 0))));
        Assert.Equal(0, _m.ReadU8(Reverse));
        Assert.Equal(0x04, _m.ReadU8(kept + 0x20));     // 0x20000504
        Assert.Equal(2u, Call(0x8005B7EC));             // GetGraphType
    }

    // Faults a run of the game would show, now mended: each routine called on plain input.
    [Fact]
    public void TheMendedRoutinesEndRestoreTheStackAndWriteTheirOwnRecords()
    {
        // func_80039E3C copies the halfwords after A1's count (list from A1+4) to A2+4, their count
        // to A2, leaving out what the token at A0+8 names: 0x1001, 2 entries from position 1. The
        // counts 5 in the header end both streams and the patch list at A0+14. Each skip moves the
        // position on, or the second is never taken and the loop never ends (the timer stops it).
        foreach (var (i, h) in new ushort[] { 5, 0, 5, 5, 0x1001 }.Index()) _m.WriteU16(Heap + 2 * (uint)i, h);
        foreach (var (i, h) in new ushort[] { 4, 0, 10, 20, 30, 40 }.Index()) _m.WriteU16(Buf + 2 * (uint)i, h);
        _c.A2 = Buf + 0x100;
        using (new Timer(_ => Runtime.StopRequested = true, null, 5000, Timeout.Infinite))
            Assert.Equal(2u, Call(0x80039E3C, Heap, Buf));
        Assert.Equal((2u, 0x0028001Eu), (U32(Buf + 0x100), U32(Buf + 0x104)));

        // SpuSetVoiceAttr with no voice selected only waits. Its 56-byte frame lies below SP, so
        // the caller's words at SP stay and SP comes back as it was.
        uint sp = _c.SP;
        Machine.Place(_m, sp, 1, 2, 3, 4);
        Call(0x80051F54, Heap + 0x200);                 // a zeroed attribute block
        Assert.Equal(sp, _c.SP);
        Assert.Equal((1u, 2u, 3u, 4u), (U32(sp), U32(sp + 4), U32(sp + 8), U32(sp + 12)));

        // func_800557C4(1, 2) steps the fade of record 2 (176 bytes each) of the block at
        // [0x8006D7F0 + 4]. A count at +160 already 0 ends it: -1, and bit 0x10 at +152 cleared.
        const uint record = Heap + 0x400 + 2 * 176;
        _m.WriteU32(0x8006D7F4, Heap + 0x400);
        _m.WriteU32(record + 152, 0x11);
        Call(0x800557C4, 1, 2);
        Assert.Equal((0xFFFFFFFFu, 1u), (U32(record + 160), U32(record + 152)));

        // func_8003E370 without depth cueing (halfword [SP+0x1C] 0) goes on at the address in
        // [[V1+0x60]+0x2C]; at 0x8003E500 it ends the packet at S7: the colour T0 goes to its +4,
        // and S7, 40 on, is kept at V1+0x14.
        (_c.V1, _c.S7, _c.T0, _c.T6) = (Buf + 0x200, Buf + 0x1000, 0x12345678, 1);
        _m.WriteU32(Buf + 0x260, Buf + 0x400);
        _m.WriteU32(Buf + 0x42C, 0x8003E500);
        Call(0x8003E370);
        Assert.Equal((0x12345678u, Buf + 0x1028), (U32(Buf + 0x1004), U32(Buf + 0x214)));
    }

    [Fact]
    public void AnEmptyTriangleIsSkippedAndADivideByZeroGivesAllOnes()
    {
        // func_80044878 and func_80044960 draw one polygon: flag byte 0xE0 (at T7 plus an index
        // from S0, S1, T0 and T1, all 0 here) is a triangle that is empty when S2, S3 and [V1+916]
        // are all 0. Then no packet is built and S7 stays.
        _m.WriteU8(Buf, 0xE0);
        foreach (uint draw in new[] { 0x80044878u, 0x80044960u })
        {
            (_c.T7, _c.V1, _c.FP, _c.S7) = (Buf, Buf + 0x1000, Buf + 0x2000, Heap);
            Call(draw);
            Assert.Equal((draw, Heap), (draw, _c.S7));
        }

        // The second executable's func_80017378 scales the difference of the points at A0 and A1
        // by 4096 / (the largest difference >> the bit length of A3 / 2), and returns that factor.
        // 10 >> 6 is 0, and divu by 0 gives all ones, whatever LO held.
        Dispatcher.Load("spyro");
        _m.WriteU32(Heap + 12, 10);                     // A0 -> {0, 0, 0}, A1 -> {10, 0, 0}
        (_c.A2, _c.A3, _c.LO) = (Buf + 0x100, 64, 5);
        Assert.Equal(0xFFFFFFFFu, Call(0x80017378, Heap, Heap + 12));
    }

    // func_800716A0 makes the level block: calloc(1, 0x1D74) kept at 0x80060908, its flag word at
    // +4 (copied to 0x80068FE4) left at 4, and four 1420-byte records from +1780 set up.
    [Fact]
    public void TheOverlaysLevelBlockIsAZeroedHeapBlockWithItsFlagsAndRecordsSet()
    {
        Dispatcher.Load("warpscus");
        for (uint a = Heap; a < Heap + 0x2000; a += 4) _m.WriteU32(a, 0xCDCDCDCD);
        Call(InitHeap, Heap, 0x10000);

        Assert.Equal(0u, Call(0x800716A0));
        uint block = U32(0x80060908);
        Assert.Equal(Heap + 4, block);
        Assert.Equal(0x1D74u, U32(block - 4));          // a used block of the full size
        Assert.Equal(block + 1780, U32(0x80069070));
        Assert.Equal(4u, U32(block + 4));
        Assert.Equal(4u, U32(0x80068FE4));
        Assert.Equal(1u, U32(block + 24));
        Assert.Equal(0u, U32(block + 8));
        Assert.Equal(0u, U32(block + 0x1D70));          // past the records: zeroed by calloc only
        for (uint record = block + 1780; record < block + 1780 + 4 * 1420; record += 1420)
            Assert.Equal((6u, 1u, 0u, 99u, 5u, 255u),
                (U32(record), U32(record + 4), U32(record + 8), U32(record + 32), U32(record + 44), U32(record + 112)));
    }

    // func_800233DC latches the view heading by the flag byte at 0x8005C63E: set at a target
    // distance of 133600 or less, cleared above 147535. In between, either state must hold.
    [Fact]
    public void TheHeadingLatchKeepsItsStateBetweenItsTwoDistances()
    {
        _m.WriteU32(Heap, 140000);                      // target x; y and z 0: distance 546 << 8
        foreach (byte flag in new byte[] { 0, 1, 0 })
        {
            _m.WriteU8(0x8005C63E, flag);
            Call(0x800233DC, Heap);
            Assert.Equal(flag, _m.ReadU8(0x8005C63E));
        }
    }

    // func_8002CAE4 (object A0; A1 and A2 the position, whose +4 is the height; collision block A3)
    // in mode 2 (top nibble of +0x100) with bit 0 of the flags at +0xA8 set. The block's one point
    // record puts a ceiling at 75 * 16 = 1200, under 1000 + the neighbour's height 400: a touch.
    // Then the flag block runs (+0x88 cleared) and the height is not moved toward 1200 - 400 - 1.
    [Fact]
    public void ACeilingTouchWithFlagBitZeroSetGoesToTheFlagBlockAndLeavesTheHeight()
    {
        const uint obj = Heap, neighbour = Heap + 0x200, pos = Heap + 0x300, block = Buf;
        Machine.Place(_m, obj + 0x08, neighbour, 0, obj, 0, obj);       // [[obj+0x18]+0x10]+732: 0
        _m.WriteU32(obj + 0x88, 5);
        _m.WriteU32(obj + 0xA8, 1);
        _m.WriteU32(obj + 0x100, 0x20000000);
        _m.WriteU32(neighbour + 0x40, 400);
        Machine.Place(_m, pos, 0, 1000, 0);
        Machine.Place(_m, block, 0, 0, 0, 0, 0x30, 75, 0xFFFF);       // a zero control record first
        (_c.A2, _c.A3) = (pos, block);

        Call(0x8002CAE4, obj, pos);

        Assert.Equal(1200u, U32(block + 0x103C));       // the ceiling found
        Assert.Equal((1000u, 0u), (U32(pos + 4), U32(obj + 0x88)));
    }

    [Fact]
    public void AReflectedPointAnAbsoluteEntryAndThePadBufferAfterAResetComeOutRight()
    {
        Dispatcher.Load("spyro");

        // func_80016A24 reflects the point at A0 through the plane with the normal at A1 (both in
        // 1/16 units of it) into A2 when the point is behind it: (10, -100, 20) against the normal
        // (0, 0x1000, 0) gives (10, 100, 20) and 1. The normal's Y takes part in the offset.
        Machine.Place(_m, Heap, 10, unchecked((uint)-100), 20, 0, 0x1000, 0);
        _c.A2 = Heap + 0x40;
        Assert.Equal(1u, Call(0x80016A24, Heap, Heap + 12));
        Assert.Equal((10u, 100u, 20u), (U32(Heap + 0x40), U32(Heap + 0x44), U32(Heap + 0x48)));

        // func_80050144(1, record, 0, 0): the stream word at [[[0x80072620] + 0x38] + 0x24] has bit
        // 21 set, so the one entry is a halfword one, at 2 * its low 21 bits + 24. A negative first
        // halfword is an absolute entry; y's low 7 bits are bits 15-9 of the second halfword, read
        // sign-extended (lh), so 0x8000, 0x8000 gives (0, -64, 0).
        Machine.Place(_m, 0x80072620, Buf);
        Machine.Place(_m, Buf + 0x38, Buf + 0x100);
        Machine.Place(_m, Buf + 0x124, 0x200000 | 0x190000 >> 1);
        Machine.Place(_m, 0x80190018, 0x80008000);
        (_c.A2, _c.A3) = (0, 0);
        Call(0x80050144, 1, Buf + 0x200);
        Assert.Equal((0u, 0xFFFFFFC0u, 0u), (U32(Buf + 0x200), U32(Buf + 0x204), U32(Buf + 0x208)));

        // _padSioRW(record, byte) exchanges a byte with the port whose data byte and status
        // (+4: bits 0 and 1 ready) are at [0x8006F020], the acknowledge bit 7 in the word at
        // [0x8006F01C]; the replies go to the buffer at record+60, at the index at record+68. A
        // negative byte resets: ~byte is sent and the index set to 255, so the next reply (to that
        // byte) is not recorded and the one after lands at offset 0.
        const uint port = Heap + 0x800, record = Heap + 0x900, buffer = Heap + 0xA00;
        Machine.Place(_m, 0x8006F01C, port + 0x10, port);
        Machine.Place(_m, port, 0, 3, 0, 0, 0x80);
        Machine.Place(_m, record + 60, buffer, Heap + 0xC00);
        _m.WriteU8(buffer + 255, 0xEE);
        Call(0x80063A78, record, unchecked((uint)-2));
        Assert.Equal((1, 255), (_m.ReadU8(port), _m.ReadU8(record + 68)));
        _m.WriteU8(port, 0xFF);
        Assert.Equal(0xFFu, Call(0x80063A78, record, 0x42));
        _m.WriteU8(port, 0x41);
        Assert.Equal(0x41u, Call(0x80063A78, record, 0));
        Assert.Equal((0x41, 0xEE, 1, 3), (_m.ReadU8(buffer), _m.ReadU8(buffer + 255), _m.ReadU8(record + 68), _m.ReadU8(record + 69)));
    }
}
