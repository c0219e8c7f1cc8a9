/*
 * Builds a bounding box around a three-word position (A2), probes it through helper routines, then
 * picks a result value that can move the position's word at +4 and update state words on the A0
 * structure and the A3 block. The box is written at A3 + 4128, and S4 keeps its address. The box
 * spans ±38400 around words 0 and 2, and runs from word 1 up by a height read through the A0
 * structure's pointer at +8. Two candidates come from a stack buffer that func_8002B394 fills and
 * a third from func_8002B4E8; the larger is kept, and a fixed marker constant (3294953472 | 13825)
 * means "no value". S5 collects flag bits that are finally OR'd into the A0 structure's word at
 * +168, V0 returns S1, and when CpuTracking is on every register or memory step is mirrored to
 * PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002C230(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        uint spBefore = c.SP;
        // Reserves a 104-byte frame: offsets 16–32 hold outgoing call arguments and the buffer
        // func_8002B394 fills, and 64–100 hold the saved registers.
        c.SP = c.SP - 104u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-104), c.SP, spBefore);
        mem.WriteU32(c.SP + 72u, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        // The arguments are copied into saved registers so they survive the nested calls: S2 = A0
        // structure, S7 = A1, S6 = A2 position, S3 = A3 block.
        c.S2 = c.A0;
        if (CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 88u, c.S6);
        if (CpuTracking) PgxpCpu.Sw(22, c.SP + 88u, c.S6);
        c.S6 = c.A2;
        if (CpuTracking) PgxpCpu.Move(22, 6, c.S6);
        mem.WriteU32(c.SP + 76u, c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        c.S3 = c.A3;
        if (CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        // Together with the OR at the next use, V1 becomes 0xFFFF6A00, which is −38400 as a signed
        // word, so adding it subtracts the margin.
        c.V1 = 4294901760u;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.SP + 100u, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 100u, c.RA);
        mem.WriteU32(c.SP + 96u, c.FP);
        if (CpuTracking) PgxpCpu.Sw(30, c.SP + 96u, c.FP);
        mem.WriteU32(c.SP + 92u, c.S7);
        if (CpuTracking) PgxpCpu.Sw(23, c.SP + 92u, c.S7);
        mem.WriteU32(c.SP + 84u, c.S5);
        if (CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
        mem.WriteU32(c.SP + 80u, c.S4);
        if (CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        mem.WriteU32(c.SP + 68u, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        mem.WriteU32(c.SP + 64u, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        c.V0 = mem.ReadU32(c.S6);
        if (CpuTracking) PgxpCpu.Lw(2, c.S6, c.V0);
        uint v1Upper = c.V1;
        c.V1 = c.V1 | 27136u;
        if (CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)27136), c.V1, v1Upper);
        uint minXBase = c.V0;
        uint minXOffset = c.V1;
        c.V0 = minXBase + minXOffset;
        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, minXBase, minXOffset);
        // Box word 0 = position word 0 − 38400; for example, 100000 gives 61600.
        mem.WriteU32(c.S3 + 4128u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S3 + 4128u, c.V0);
        c.V0 = mem.ReadU32(c.S6 + 4u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S6 + 4u, c.V0);
        uint s3Before = c.S3;
        // S4 points at the box from here to the end; every later box update goes through it.
        c.S4 = c.S3 + 4128u;
        if (CpuTracking) PgxpCpu.Addi(20, 19, unchecked((short)4128), c.S4, s3Before);
        mem.WriteU32(c.S4 + 4u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.S6 + 8u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S6 + 8u, c.V0);
        c.S7 = c.A1;
        if (CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        uint minZBase = c.V0;
        uint minZOffset = c.V1;
        c.V0 = minZBase + minZOffset;
        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, minZBase, minZOffset);
        // Box word 2 = position word 2 − 38400, using the same V1 as the first word.
        mem.WriteU32(c.S4 + 8u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.S6);
        if (CpuTracking) PgxpCpu.Lw(2, c.S6, c.V0);
        uint zero = 0u;
        // A0 = 38400 is the positive margin for the upper corner words at +12 and +20.
        c.A0 = 38400u;
        if (CpuTracking) PgxpCpu.Ori(4, 0, unchecked((ushort)38400), c.A0, zero);
        uint maxXBase = c.V0;
        uint maxXOffset = c.A0;
        c.V0 = maxXBase + maxXOffset;
        if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, maxXBase, maxXOffset);
        mem.WriteU32(c.S4 + 12u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 12u, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 8u);
        if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 8u, c.V1);
        c.V0 = mem.ReadU32(c.S6 + 4u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S6 + 4u, c.V0);
        // The height comes through two loads: the pointer at S2 + 8, then the word at +64 of what
        // it points to.
        c.V1 = mem.ReadU32(c.V1 + 64u);
        if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 64u, c.V1);
        // FP defaults to 0 and is only changed to 102400 in the flag test further down; it is
        // added to the snapped value when a candidate exists.
        c.FP = 0u;
        if (CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        uint maxYBase = c.V0;
        uint height = c.V1;
        c.V0 = maxYBase + height;
        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, maxYBase, height);
        // Box word 4 = position word 1 + height, so words 1 and 4 bound the box's middle axis from
        // below and above.
        mem.WriteU32(c.S4 + 16u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 16u, c.V0);
        c.V0 = mem.ReadU32(c.S6 + 8u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S6 + 8u, c.V0);
        // S5 starts as 0x40000; both branches below OR in bit 0, so the flags are 262145 whichever
        // path runs.
        c.S5 = 262144u;
        if (CpuTracking) PgxpCpu.Lui(21, c.S5);
        uint maxZBase = c.V0;
        uint maxZOffset = c.A0;
        c.V0 = maxZBase + maxZOffset;
        if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, maxZBase, maxZOffset);
        mem.WriteU32(c.S4 + 20u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 20u, c.V0);
        // A zero word at S3 + 4096 skips func_800319B8 and always uses func_8002A7A8.
        c.V0 = mem.ReadU32(c.S3 + 4096u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 4096u, c.V0);
        bool skipFirstFallback = false;
        if (c.V0 == 0)
        {
            uint flagsBeforeA = c.S5;
            c.S5 = c.S5 | 1u;
            if (CpuTracking) PgxpCpu.Ori(21, 21, unchecked((ushort)1), c.S5, flagsBeforeA);
        }
        else
        {
            uint flagsBeforeB = c.S5;
            c.S5 = c.S5 | 1u;
            if (CpuTracking) PgxpCpu.Ori(21, 21, unchecked((ushort)1), c.S5, flagsBeforeB);
            c.A0 = c.S4;
            if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            uint boundsBase = c.S3;
            c.A1 = c.S3 + 4104u;
            if (CpuTracking) PgxpCpu.Addi(5, 19, unchecked((short)4104), c.A1, boundsBase);
            c.RA = 2147664620u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Probes the box against the data at S3 + 4104; a nonzero V0 makes the code skip the
            // func_8002A7A8 call.
            func_800319B8(c, m);
            if (c.V0 != 0)
            {
                c.A0 = c.S2;
                if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                skipFirstFallback = true;
            }
            else
            {
                c.A0 = c.S2;
                if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
        }
        if (!skipFirstFallback)
        {
            c.A0 = c.S6;
            if (CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.A1 = c.S2;
            if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = c.S3;
            if (CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.RA = 2147664644u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called as func_8002A7A8(position, A0 structure, block) whenever the first probe is
            // skipped or returns zero.
            func_8002A7A8(c, m);
            c.A0 = c.S2;
            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        }
        c.A1 = c.S7;
        if (CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        c.A2 = c.S6;
        if (CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        c.A3 = c.S3;
        if (CpuTracking) PgxpCpu.Move(7, 19, c.A3);
        c.V0 = 8u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // The fifth and sixth arguments go in the outgoing slots: 8 at SP + 16 and, at SP + 20, a
        // pointer to the buffer at SP + 24.
        mem.WriteU32(c.SP + 16u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        uint spForArgs = c.SP;
        c.V0 = c.SP + 24u;
        if (CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)24), c.V0, spForArgs);
        mem.WriteU32(c.SP + 20u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        c.RA = 2147664680u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8002B394(c, m);
        c.V1 = 2u;
        if (CpuTracking) PgxpCpu.Const(3, c.V1);
        // After the call, the buffer's words at SP + 28 and SP + 32 become the two candidates S1
        // and S0.
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.V0 = mem.ReadU32(c.S2 + 256u);
        if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 256u, c.V0);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        uint typeWord = c.V0;
        // When the top four bits of the word at S2 + 256 equal 2, both candidates are replaced by
        // the marker, so neither counts.
        c.V0 = c.V0 >> 28;
        if (CpuTracking) PgxpCpu.Srl(2, 2, 28, c.V0, typeWord);
        if (c.V0 != c.V1)
        {
            c.V0 = 3294953472u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 3294953472u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S1 = 3294953472u;
            if (CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint s1Upper = c.S1;
            c.S1 = c.S1 | 13825u;
            if (CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)13825), c.S1, s1Upper);
            c.S0 = 3294953472u;
            if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint s0Upper = c.S0;
            c.S0 = c.S0 | 13825u;
            if (CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)13825), c.S0, s0Upper);
        }
        uint sentinelUpper = c.V0;
        c.V0 = c.V0 | 13825u;
        if (CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)13825), c.V0, sentinelUpper);
        // Stores candidate S0 at S3 + 4164, writing 0 instead of the marker so the block never
        // holds the marker there.
        if (c.S0 == c.V0)
        {
            mem.WriteU32(c.S3 + 4164u, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S3 + 4164u, 0u);
        }
        else
        {
            mem.WriteU32(c.S3 + 4164u, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.S3 + 4164u, c.S0);
        }
        c.V0 = 3294953472u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint sentinelUpperS1 = c.V0;
        c.V0 = c.V0 | 13825u;
        if (CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)13825), c.V0, sentinelUpperS1);
        // Stores candidate S1 at S3 + 4168 in the same way, with 0 in place of the marker.
        if (c.S1 == c.V0)
        {
            mem.WriteU32(c.S3 + 4168u, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S3 + 4168u, 0u);
        }
        else
        {
            mem.WriteU32(c.S3 + 4168u, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.S3 + 4168u, c.S1);
        }
        c.A0 = c.S2;
        if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = c.S7;
        if (CpuTracking) PgxpCpu.Move(5, 23, c.A1);
        c.A2 = c.S6;
        if (CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        c.A3 = c.S3;
        if (CpuTracking) PgxpCpu.Move(7, 19, c.A3);
        c.RA = 2147664796u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_8002B4E8 gets the same four arguments as func_8002B394 and returns a third
        // candidate in V0.
        func_8002B4E8(c, m);
        c.A0 = 3294953472u;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint sentinelUpperA0 = c.A0;
        c.A0 = c.A0 | 13825u;
        if (CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)13825), c.A0, sentinelUpperA0);
        c.V1 = c.V0;
        if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // A marker result only clears S3 + 4172; S0 and the flags stay as they were.
        if (c.V1 == c.A0)
        {
            mem.WriteU32(c.S3 + 4172u, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S3 + 4172u, 0u);
        }
        else
        {
            bool keepCurrent = false;
            // When S0 is the marker, the comparison result is computed but ignored, so the new
            // candidate is always taken.
            if (c.S0 == c.A0)
            {
                uint candidateA = c.V1;
                uint currentA = c.S0;
                c.V0 = (int)candidateA < (int)currentA ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, candidateA, currentA);
            }
            else
            {
                uint candidateB = c.V1;
                uint currentB = c.S0;
                // Otherwise S0 becomes the signed maximum of the two: S0 = 100 with candidate 150
                // becomes 150, while candidate 50 keeps 100 and leaves S3 + 4172 unwritten.
                c.V0 = (int)candidateB < (int)currentB ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, candidateB, currentB);
                keepCurrent = c.V0 != 0u;
            }
            if (!keepCurrent)
            {
                c.S0 = c.V1;
                if (CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                // The mask 0xFFFBFFFF clears only bit 0x40000, so the flags drop from 262145 to 1.
                c.V0 = 4294639616u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint maskUpper = c.V0;
                c.V0 = c.V0 | 65535u;
                if (CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, maskUpper);
                mem.WriteU32(c.S3 + 4172u, c.S0);
                if (CpuTracking) PgxpCpu.Sw(16, c.S3 + 4172u, c.S0);
                // A zero pointer at S2 + 88 skips the reads through it and goes straight to
                // setting bit 0x200000.
                c.V1 = mem.ReadU32(c.S2 + 88u);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
                bool flagBitLoaded = false;
                if (c.V1 == 0)
                {
                    uint flagsToClearA = c.S5;
                    uint clearMaskA = c.V0;
                    c.S5 = flagsToClearA & clearMaskA;
                    if (CpuTracking) PgxpCpu.Bitwise(21, 21, 2, c.S5, flagsToClearA, clearMaskA);
                }
                else
                {
                    uint flagsToClearB = c.S5;
                    uint clearMaskB = c.V0;
                    c.S5 = flagsToClearB & clearMaskB;
                    if (CpuTracking) PgxpCpu.Bitwise(21, 21, 2, c.S5, flagsToClearB, clearMaskB);
                    c.V0 = mem.ReadU32(c.V1 + 172u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 172u, c.V0);
                    c.V1 = 4194304u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint platformFlags = c.V0;
                    uint platformMask = c.V1;
                    c.V0 = platformFlags & platformMask;
                    // Bit 0x400000 of the word at +172 of that pointed-to structure selects the
                    // extra offset.
                    if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, platformFlags, platformMask);
                    if (c.V0 != 0u)
                    {
                        c.FP = 65536u;
                        if (CpuTracking) PgxpCpu.Lui(30, c.FP);
                        uint fpUpper = c.FP;
                        // FP = 0x10000 | 0x9000 = 102400, which is added to the snapped value
                        // later.
                        c.FP = c.FP | 36864u;
                        if (CpuTracking) PgxpCpu.Ori(30, 30, unchecked((ushort)36864), c.FP, fpUpper);
                    }
                    c.V0 = mem.ReadU32(c.S2 + 220u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 220u, c.V0);
                    c.V1 = mem.ReadU32(c.S2 + 272u);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 272u, c.V1);
                    uint frameNow = c.V0;
                    uint frameLast = c.V1;
                    // Subtracts the word at S2 + 272 from the one at S2 + 220; S2 + 272 is also
                    // written at the end of the result path.
                    c.V0 = frameNow - frameLast;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, frameNow, frameLast);
                    uint frameDelta = c.V0;
                    // The unsigned compare means a negative difference wraps to a large value and
                    // fails the test; for example, 2 passes but −1 does not.
                    c.V0 = c.V0 < 4u ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)4), c.V0, frameDelta);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2097152u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        flagBitLoaded = true;
                    }
                    else
                    {
                        c.V0 = 2097152u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // When the difference is 4 or more, the flags are replaced by 16385
                        // (0x4001) instead of keeping 1.
                        c.S5 = 16385u;
                        if (CpuTracking) PgxpCpu.Const(21, c.S5);
                    }
                }
                if (!flagBitLoaded)
                {
                    c.V0 = 2097152u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                uint flagsToSet = c.S5;
                uint setMask = c.V0;
                // The resulting flags are 2097153 (0x200001) after a small difference or a zero
                // pointer, and 2113537 (0x204001) otherwise.
                c.S5 = flagsToSet | setMask;
                if (CpuTracking) PgxpCpu.Bitwise(21, 21, 2, c.S5, flagsToSet, setMask);
            }
        }
        c.V1 = 3294953472u;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint sentinelUpperV1 = c.V1;
        c.V1 = c.V1 | 13825u;
        if (CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)13825), c.V1, sentinelUpperV1);
        bool applySurface = false;
        // The result path is skipped when both S0 and S1 are the marker; otherwise it runs only
        // when the word at S2 + 136 is zero or negative as a signed value.
        if (c.S0 != c.V1 || c.S1 != c.S0)
        {
            c.V0 = mem.ReadU32(c.S2 + 136u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 136u, c.V0);
            applySurface = (int)c.V0 <= 0;
        }
        if (!applySurface)
        {
            c.V0 = mem.ReadU32(c.S2 + 136u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 136u, c.V0);
            // A positive S2 + 136 word keeps the flag word at S2 + 168 from being merged with S5
            // and clears bits in it instead.
            if ((int)c.V0 <= 0)
            {
                c.V1 = 4292542464u;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 4292542464u;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.S2 + 168u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 168u, c.V0);
                uint keepMaskUpper = c.V1;
                c.V1 = c.V1 | 49150u;
                // The mask 0xFFDBBFFE clears bits 0x1, 0x4000, 0x40000 and 0x200000, the same bits
                // S5 can set.
                if (CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)49150), c.V1, keepMaskUpper);
                uint stateFlags = c.V0;
                uint keepMask = c.V1;
                c.V0 = stateFlags & keepMask;
                if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, stateFlags, keepMask);
                mem.WriteU32(c.S2 + 168u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 168u, c.V0);
            }
            // With no result, S3 + 4152 is zeroed and the marker is returned in S1, so the
            // position and box stay untouched.
            mem.WriteU32(c.S3 + 4152u, 0u);
            if (CpuTracking) PgxpCpu.Sw(0, c.S3 + 4152u, 0u);
            c.S1 = 3294953472u;
            if (CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint sentinelUpperResult = c.S1;
            c.S1 = c.S1 | 13825u;
            if (CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)13825), c.S1, sentinelUpperResult);
        }
        else
        {
            // S0 is preferred; S1 is used only when S0 is the marker, and it cannot also be the
            // marker here because of the test above.
            if (c.S0 != c.V1)
            {
                c.V0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                c.V0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                c.V0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                // Using S1 resets the flags to 1, dropping the 0x40000 bit kept since S0 was never
                // replaced.
                c.S5 = 1u;
                if (CpuTracking) PgxpCpu.Const(21, c.S5);
            }
            mem.WriteU32(c.S3 + 4152u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S3 + 4152u, c.V0);
            uint surfaceValue = c.V0;
            // S1 = chosen value + 1 becomes the lower limit used in the comparisons below; for
            // example, a value of 500 gives 501.
            c.S1 = c.V0 + 1u;
            if (CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)1), c.S1, surfaceValue);
            c.V0 = 3294953472u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint sentinelUpperS0 = c.V0;
            c.V0 = c.V0 | 13825u;
            if (CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)13825), c.V0, sentinelUpperS0);
            if (c.S0 == c.V0)
            {
                // With no S0, the written value is just the word at S2 + 100; otherwise the global
                // at GP + 328 and FP are added.
                c.V1 = mem.ReadU32(c.S2 + 100u);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 100u, c.V1);
            }
            else
            {
                c.V0 = mem.ReadU32(c.S2 + 100u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 100u, c.V0);
                c.V1 = mem.ReadU32(c.GP + 328u);
                if (CpuTracking) PgxpCpu.Lw(3, c.GP + 328u, c.V1);
                uint baseY = c.V0;
                uint yAdjust = c.V1;
                c.V0 = baseY + yAdjust;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, baseY, yAdjust);
                uint adjustedY = c.V0;
                uint fpOffset = c.FP;
                c.V1 = adjustedY + fpOffset;
                if (CpuTracking) PgxpCpu.Add(3, 2, 30, c.V1, adjustedY, fpOffset);
            }
            // SP + 120 is entry SP + 16, a word in the caller's frame that is used as a pointer,
            // and the computed value is stored through it.
            c.V0 = mem.ReadU32(c.SP + 120u);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 120u, c.V0);
            mem.WriteU32(c.V0, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            uint newY = c.V1;
            uint limitY = c.S1;
            // A stored value below the limit makes the A1 argument's word at +4 replace S1 and box
            // word 1.
            c.V0 = (int)newY < (int)limitY ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Slt(2, 3, 17, c.V0, newY, limitY);
            if (c.V0 != 0u)
            {
                c.S1 = mem.ReadU32(c.S7 + 4u);
                if (CpuTracking) PgxpCpu.Lw(17, c.S7 + 4u, c.S1);
                mem.WriteU32(c.S4 + 4u, c.S1);
                if (CpuTracking) PgxpCpu.Sw(17, c.S4 + 4u, c.S1);
            }
            else
            {
                c.V1 = mem.ReadU32(c.S6 + 4u);
                if (CpuTracking) PgxpCpu.Lw(3, c.S6 + 4u, c.V1);
                uint clampY = c.S1;
                uint currentY = c.V1;
                // Otherwise S1 becomes the larger of the limit and the position's current word 1;
                // for example, limit 501 with word 1 = 520 gives 520.
                c.V0 = (int)clampY < (int)currentY ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, clampY, currentY);
                if (c.V0 != 0u)
                {
                    c.V0 = 2097152u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.S1 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                }
                else
                {
                    c.V0 = 2097152u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint flagsForCheck = c.S5;
                    uint checkMask = c.V0;
                    c.V0 = flagsForCheck & checkMask;
                    if (CpuTracking) PgxpCpu.Bitwise(2, 21, 2, c.V0, flagsForCheck, checkMask);
                    // Only when the limit wins and S5 has bit 0x200000 does the code set bit
                    // 0x4000 in the flag word of the structure linked at [S2 + 8] + 72, if that
                    // link is not zero.
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.S2 + 8u);
                        if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
                        c.V1 = mem.ReadU32(c.V0 + 72u);
                        if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 72u, c.V1);
                        if (c.V1 != 0u)
                        {
                            c.V0 = mem.ReadU32(c.V1 + 168u);
                            if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 168u, c.V0);
                            uint linkedFlags = c.V0;
                            c.V0 = c.V0 | 16384u;
                            if (CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)16384), c.V0, linkedFlags);
                            mem.WriteU32(c.V1 + 168u, c.V0);
                            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 168u, c.V0);
                        }
                    }
                }
                mem.WriteU32(c.S4 + 4u, c.S1);
                if (CpuTracking) PgxpCpu.Sw(17, c.S4 + 4u, c.S1);
            }
            // Box word 4 is recomputed from the new S1 and the same height field, keeping the
            // box's top equal to word 1 plus height.
            c.V0 = mem.ReadU32(c.S2 + 8u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 64u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 64u, c.V0);
            uint finalY = c.S1;
            uint finalHeight = c.V0;
            c.V0 = finalY + finalHeight;
            if (CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, finalY, finalHeight);
            mem.WriteU32(c.S4 + 16u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 16u, c.V0);
            // The position's word 1 is overwritten with S1, so the caller sees the snapped value.
            mem.WriteU32(c.S6 + 4u, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.S6 + 4u, c.S1);
            // Repeats the probe and fallback on the updated box, using the same S3 + 4096 test as
            // the first pass.
            c.V0 = mem.ReadU32(c.S3 + 4096u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 4096u, c.V0);
            bool skipSecondFallback = false;
            if (c.V0 == 0u)
            {
                c.A0 = c.S4;
                if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            }
            else
            {
                c.A0 = c.S4;
                if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                uint boundsBaseAgain = c.S3;
                c.A1 = c.S3 + 4104u;
                if (CpuTracking) PgxpCpu.Addi(5, 19, unchecked((short)4104), c.A1, boundsBaseAgain);
                c.RA = 2147665272u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800319B8(c, m);
                skipSecondFallback = c.V0 != 0u;
            }
            if (!skipSecondFallback)
            {
                c.A0 = c.S6;
                if (CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.A1 = c.S2;
                if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = c.S3;
                if (CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.RA = 2147665296u;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8002A7A8(c, m);
            }
            c.V1 = mem.ReadU32(c.S2 + 136u);
            if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 136u, c.V1);
            // A negative S2 + 136 word together with flag bit 0 is copied to S2 + 276, then the
            // word is zeroed.
            if ((int)c.V1 >= 0)
            {
                uint flagsLowA = c.S5;
                c.V0 = c.S5 & 1u;
                if (CpuTracking) PgxpCpu.Andi(2, 21, unchecked((ushort)1), c.V0, flagsLowA);
            }
            else
            {
                uint flagsLowB = c.S5;
                c.V0 = c.S5 & 1u;
                if (CpuTracking) PgxpCpu.Andi(2, 21, unchecked((ushort)1), c.V0, flagsLowB);
                if (c.V0 != 0u)
                {
                    mem.WriteU32(c.S2 + 276u, c.V1);
                    if (CpuTracking) PgxpCpu.Sw(3, c.S2 + 276u, c.V1);
                    mem.WriteU32(c.S2 + 136u, 0u);
                    if (CpuTracking) PgxpCpu.Sw(0, c.S2 + 136u, 0u);
                }
            }
            c.V0 = mem.ReadU32(c.S2 + 168u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 168u, c.V0);
            uint oldState = c.V0;
            uint newFlags = c.S5;
            // All bits collected in S5 are merged into the A0 structure's flag word without
            // clearing any existing bits.
            c.V0 = oldState | newFlags;
            if (CpuTracking) PgxpCpu.Bitwise(2, 2, 21, c.V0, oldState, newFlags);
            mem.WriteU32(c.S2 + 168u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 168u, c.V0);
            c.V0 = 2147942400u;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The fixed global word at 0x80070000 − 28948 is copied to S2 + 272; the difference
            // test reads it on a later pass.
            c.V0 = mem.ReadU32(c.V0 - 28948u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 28948u, c.V0);
            mem.WriteU32(c.S2 + 272u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 272u, c.V0);
        }
        // V0 returns S1: the marker when there was no result, otherwise the snapped value.
        c.V0 = c.S1;
        if (CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        // Restores RA, FP and S0–S7 from the slots saved at entry before releasing the 104-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 100u);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.FP = mem.ReadU32(c.SP + 96u);
        if (CpuTracking) PgxpCpu.Lw(30, c.SP + 96u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 92u);
        if (CpuTracking) PgxpCpu.Lw(23, c.SP + 92u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 88u);
        if (CpuTracking) PgxpCpu.Lw(22, c.SP + 88u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 84u);
        if (CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 80u);
        if (CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 76u);
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        uint spAfter = c.SP;
        c.SP = c.SP + 104u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, spAfter);
    }
}
