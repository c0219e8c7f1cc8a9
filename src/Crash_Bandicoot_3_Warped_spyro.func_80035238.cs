/*
 * Runs four setup calls on a shared 16-byte work area at SP+16, then makes up to (size >> 10)
 * passes, where size is the value func_800167F8 returns. Each pass runs three helpers on two more
 * frame buffers, and func_80048030's answer decides the result. V0 comes back 0 as soon as
 * func_80048030 reports nonzero, and 1 when every pass reports zero or no pass runs. The helpers
 * reach the buffers only by frame address, so they must run in the order shown.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    // Address: 0x80035238
    // Arity: 1
    // ABI: Ps1
    // Owner: Crash_Bandicoot_3_Warped_spyro

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80035238(CpuContext c, IMemory m)
    {
        // Ensure concrete ps logic.
        var s = (PSMemory)m;

        
        {
            // Reserves a 96-byte frame: bytes 0–15 are the MIPS argument area, 16–71 hold three
            // work buffers, and 72–95 hold the saved S0–S4 and RA.
            uint entrySp = c.SP;
            c.SP = c.SP - 96u;
            // Each CpuTracking call mirrors the update just made into the Pgxp tracker, using MIPS
            // register numbers (2 V0, 4–6 A0–A2, 16–20 S0–S4, 29 SP, 31 RA).
            if (CpuTracking) Addi(29, 29, (short)(-96), c.SP, entrySp);
        }
        s.WriteU32(c.SP + 76u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 76u, c.S1);
        // The argument is parked in S1 so it survives the calls up to func_80016CFC, after which
        // S1 becomes the pass counter.
        c.S1 = c.A0;
        if (CpuTracking) Move(17, 4, c.S1);
        uint argSp1 = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking) Addi(4, 29, (short)16, c.A0, argSp1);
        c.A1 = 2147942400u;
        if (CpuTracking) Lui(5, c.A1);
        uint oldA1 = c.A1;
        c.A1 = c.A1 + 19648u;
        if (CpuTracking) Addi(5, 5, (short)19648, c.A1, oldA1);
        c.A2 = c.S1;
        if (CpuTracking) Move(6, 17, c.A2);
        // RA and S0–S4 are saved before the first call because the helpers may overwrite them.
        s.WriteU32(c.SP + 92u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 92u, c.RA);
        s.WriteU32(c.SP + 88u, c.S4);
        if (CpuTracking) Sw(20, c.SP + 88u, c.S4);
        s.WriteU32(c.SP + 84u, c.S3);
        if (CpuTracking) Sw(19, c.SP + 84u, c.S3);
        s.WriteU32(c.SP + 80u, c.S2);
        if (CpuTracking) Sw(18, c.SP + 80u, c.S2);
        s.WriteU32(c.SP + 72u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 72u, c.S0);
        c.RA = 2147701356u;
        if (CpuTracking) Const(31, c.RA);
        func_80016D88(c, m);
        uint argSp2 = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking) Addi(4, 29, (short)16, c.A0, argSp2);
        c.A1 = 1u;
        if (CpuTracking) Const(5, c.A1);
        c.RA = 2147701368u;
        if (CpuTracking) Const(31, c.RA);
        func_800167F8(c, m);
        uint argSp3 = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking) Addi(4, 29, (short)16, c.A0, argSp3);
        // The result of func_800167F8 stays in S0 as a size for the next two calls, and its
        // shifted value sets the pass count.
        c.S0 = c.V0;
        if (CpuTracking) Move(16, 2, c.S0);
        c.A1 = c.S0;
        if (CpuTracking) Move(5, 16, c.A1);
        c.A2 = 1u;
        if (CpuTracking) Const(6, c.A2);
        c.RA = 2147701388u;
        if (CpuTracking) Const(31, c.RA);
        func_80016898(c, m);
        uint argSp4 = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking) Addi(4, 29, (short)16, c.A0, argSp4);
        c.A1 = c.S0;
        if (CpuTracking) Move(5, 16, c.A1);
        c.A2 = 1024u;
        if (CpuTracking) Const(6, c.A2);
        c.RA = 2147701404u;
        if (CpuTracking) Const(31, c.RA);
        func_80016BB4(c, m);
        uint localSp = c.SP;
        // S4 points to the second area at SP+32, which func_80016CFC fills from the argument and
        // which every helper in the loop then receives.
        c.S4 = c.SP + 32u;
        if (CpuTracking) Addi(20, 29, (short)32, c.S4, localSp);
        c.A0 = c.S4;
        if (CpuTracking) Move(4, 20, c.A0);
        c.A1 = c.S1;
        if (CpuTracking) Move(5, 17, c.A1);
        c.RA = 2147701420u;
        if (CpuTracking) Const(31, c.RA);
        func_80016CFC(c, m);
        uint sizeBefore = c.S0;
        // The arithmetic shift gives the number of 1024-unit passes: 3072 gives 3 and 1500 gives
        // 1. Anything below 1024, negative values included, gives 0 or less, so the loop is
        // skipped and V0 ends as 1.
        c.S3 = (uint)((int)c.S0 >> 10);
        if (CpuTracking) Sra(19, 16, 10, c.S3, sizeBefore);
        bool matched = false;
        c.S1 = 0u;
        if (CpuTracking) Move(17, 0, c.S1);
        if ((int)c.S3 > 0)
        {
            uint bufferSp = c.SP;
            // S2 points to the third area at SP+48; A0 is loaded here and again at the end of each
            // pass because the calls overwrite it.
            c.S2 = c.SP + 48u;
            if (CpuTracking) Addi(18, 29, (short)48, c.S2, bufferSp);
            c.S0 = c.S4;
            if (CpuTracking) Move(16, 20, c.S0);
            c.A0 = c.S2;
            if (CpuTracking) Move(4, 18, c.A0);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.S0;
                if (CpuTracking) Move(5, 16, c.A1);
                uint loopSp = c.SP;
                c.A2 = c.SP + 16u;
                if (CpuTracking) Addi(6, 29, (short)16, c.A2, loopSp);
                c.RA = 2147701456u;
                if (CpuTracking) Const(31, c.RA);
                func_80016D54(c, m);
                c.A0 = c.S0;
                if (CpuTracking) Move(4, 16, c.A0);
                c.A1 = c.S2;
                if (CpuTracking) Move(5, 18, c.A1);
                c.RA = 2147701468u;
                if (CpuTracking) Const(31, c.RA);
                func_80048030(c, m);
                // A nonzero result ends the search at once with V0 = 0, skipping the remaining
                // passes.
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    if (CpuTracking) Move(2, 0, c.V0);
                    matched = true;
                    break;
                }
                c.V0 = 0u;
                if (CpuTracking) Move(2, 0, c.V0);
                c.A0 = c.S0;
                if (CpuTracking) Move(4, 16, c.A0);
                c.A1 = c.S2;
                if (CpuTracking) Move(5, 18, c.A1);
                c.RA = 2147701488u;
                if (CpuTracking) Const(31, c.RA);
                func_80016CFC(c, m);
                uint oldIndex = c.S1;
                c.S1 = c.S1 + 1u;
                if (CpuTracking) Addi(17, 17, (short)1, c.S1, oldIndex);
                int index = (int)c.S1;
                int limit = (int)c.S3;
                // The loop repeats while the incremented counter is below the pass count. With 3
                // passes it runs counts 0, 1 and 2, then exits with V0 = 0, which the fallthrough
                // below turns into 1.
                c.V0 = (uint)((int)index < (int)limit ? 1 : 0);
                if (CpuTracking) Slt(2, 17, 19, c.V0, (uint)index, (uint)limit);
                c.A0 = c.S2;
                if (CpuTracking) Move(4, 18, c.A0);
            }
            while (c.V0 != 0u);
        }
        // This covers both an exhausted loop and a skipped loop; the early-exit path keeps its 0.
        if (!matched)
        {
            c.V0 = 1u;
            if (CpuTracking) Const(2, c.V0);
        }
        c.RA = s.ReadU32(c.SP + 92u);
        if (CpuTracking) Lw(31, c.SP + 92u, c.RA);
        c.S4 = s.ReadU32(c.SP + 88u);
        if (CpuTracking) Lw(20, c.SP + 88u, c.S4);
        c.S3 = s.ReadU32(c.SP + 84u);
        if (CpuTracking) Lw(19, c.SP + 84u, c.S3);
        c.S2 = s.ReadU32(c.SP + 80u);
        if (CpuTracking) Lw(18, c.SP + 80u, c.S2);
        c.S1 = s.ReadU32(c.SP + 76u);
        if (CpuTracking) Lw(17, c.SP + 76u, c.S1);
        c.S0 = s.ReadU32(c.SP + 72u);
        if (CpuTracking) Lw(16, c.SP + 72u, c.S0);
        uint exitSp = c.SP;
        c.SP = c.SP + 96u;
        if (CpuTracking) Addi(29, 29, (short)96, c.SP, exitSp);
        return;
}

}
