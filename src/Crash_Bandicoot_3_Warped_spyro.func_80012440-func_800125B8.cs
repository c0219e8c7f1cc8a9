/*
 * Resets a block of emulated global memory to a known starting state, working only through the
 * shared CpuContext registers and the PSMemory behind IMemory. func_800125B8 stores three fixed
 * words, then calls func_80012440. func_80012440 zeroes several word and byte arrays with counted
 * loops and writes a run of fixed scalars. It then hands two further regions to func_80015F10,
 * passing the arguments in A0, A1 and A2. Both methods follow one stack convention: a 24-byte
 * frame with RA saved at SP+16 and restored before returning, because the nested calls overwrite
 * c.RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Uses V1 as a signed index and A0, A1 and A2 as walking pointers for three parallel word
    /// arrays. The base 2147942400 (0x80060000) plus a signed offset gives each absolute address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012440(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is any other IMemory
        // implementation.
        PSMemory memory = (PSMemory)m;
        // origSP is reused throughout as a scratch copy of whichever register is about to change,
        // so the tracker receives both the old and the new value.
        uint origSP = c.SP;
        c.SP = c.SP - 24u;
        // Every register or memory change is mirrored to PgxpCpu when tracking is on; the first
        // arguments are MIPS register numbers (29 is SP, 31 is RA, 0 is the zero register).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((short)(-24))), c.SP, origSP);
        // RA must be parked on the stack here because both calls to func_80015F10 load new return
        // addresses into c.RA.
        memory.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.V1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        // Pointers start at 0x80063250 (A2), 0x80063540 (A1) and 0x80063688 (A0).
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        origSP = c.A2;
        c.A2 = c.A2 + 12880u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)((short)(12880))), c.A2, origSP);
        c.A1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        origSP = c.A1;
        c.A1 = c.A1 + 13632u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)((short)(13632))), c.A1, origSP);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        origSP = c.A0;
        c.A0 = c.A0 + 13960u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)(13960))), c.A0, origSP);
        while (true)
        {
            // Polling on every pass lets pending emulated interrupts run while the loop executes.
            Interrupts.Poll(c, m);
            origSP = c.V1;
            // The int cast makes this a signed compare, so only indices 0 to 17 take the branch
            // that also clears the A2 array.
            c.V0 = ((int)c.V1 < 18) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)((short)18)), c.V0, origSP);
            memory.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
            // For indices 18 to 35 only the A0 and A1 words are cleared, so the A2 array gets 18
            // zeroed words against 36 for the other two.
            if (c.V0 == 0u)
            {
                memory.WriteU32(c.A1, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0u);
            }
            else
            {
                memory.WriteU32(c.A1, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0u);
                memory.WriteU32(c.A2, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2, 0u);
            }
            // A2 advances on every pass, even when nothing was written through it, so it stays in
            // step with A1.
            origSP = c.A2;
            c.A2 = c.A2 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)((short)4)), c.A2, origSP);
            origSP = c.A1;
            c.A1 = c.A1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)((short)4)), c.A1, origSP);
            // Each pass also zeroes one byte in two 36-byte arrays at 0x800650E0 + V1 and
            // 0x80066910 + V1; for example, V1 = 3 clears 0x800650E3 and 0x80066913.
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            origSP = c.At;
            c.At = origSP + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, origSP, c.V1);
            memory.WriteU8(c.At + 20704u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 20704u, 0u);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            origSP = c.At;
            c.At = origSP + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, origSP, c.V1);
            memory.WriteU8(c.At + 26896u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 26896u, 0u);
            origSP = c.V1;
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((short)1)), c.V1, origSP);
            origSP = c.V1;
            c.V0 = ((int)c.V1 < 36) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)((short)36)), c.V0, origSP);
            // The loop exits once V1 reaches 36, so exactly 36 passes run, and the A0 step below
            // is skipped on the exit path.
            if (c.V0 == 0u) break;
            origSP = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)4)), c.A0, origSP);
        }
        // This step repeats the skipped one, so A0 ends one word past its 36th entry on either
        // path.
        origSP = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)4)), c.A0, origSP);
        // V1 = 5 counts down to -1, so six bytes are cleared, from 0x8005F8ED down to 0x8005F8E8.
        c.V1 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        origSP = c.V0;
        c.V0 = c.V0 - 1811u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((short)(-1811))), c.V0, origSP);
        while (true)
        {
            Interrupts.Poll(c, m);
            memory.WriteU8(c.V0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
            origSP = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((short)(-1))), c.V1, origSP);
            // The test follows the store, so the byte at the current V0 is always written before
            // the exit, including when V1 reaches 0.
            if ((int)c.V1 < 0) break;
            origSP = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((short)(-1))), c.V0, origSP);
        }
        origSP = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((short)(-1))), c.V0, origSP);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80060000 - 1816 is 0x8005F8E8, the lowest byte the loop above just cleared, so that
        // byte ends up holding 2.
        memory.WriteU8(c.At - 1816u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At - 1816u, c.V0);
        // Clears six groups: one word each at 0x80064880 onward, plus five bytes each in a packed
        // table starting at 0x800648E8.
        c.A2 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        origSP = c.A2;
        c.A2 = c.A2 + 18664u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)((short)18664)), c.A2, origSP);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        origSP = c.A0;
        c.A0 = c.A0 + 18560u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)18560)), c.A0, origSP);
        while (true)
        {
            Interrupts.Poll(c, m);
            memory.WriteU32(c.A0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
            // The inner loop starts at A2 + 4 and counts V1 from 4 to -1, clearing bytes A2+4 down
            // to A2, five in all.
            c.V1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            origSP = c.A2;
            c.V0 = c.A2 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)((short)4)), c.V0, origSP);
            while (true)
            {
                Interrupts.Poll(c, m);
                memory.WriteU8(c.V0, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                origSP = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)((short)(-1))), c.V1, origSP);
                if ((int)c.V1 < 0) break;
                origSP = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((short)(-1))), c.V0, origSP);
            }
            origSP = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((short)(-1))), c.V0, origSP);
            origSP = c.A2;
            // A2 moves to the next 5-byte group, and A1 counts bytes cleared so far: 5, 10, ...,
            // 30.
            c.A2 = c.A2 + 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)((short)5)), c.A2, origSP);
            origSP = c.A1;
            c.A1 = c.A1 + 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)((short)5)), c.A1, origSP);
            origSP = c.A1;
            // Stops when A1 reaches 30, that is after six groups, or 30 bytes of the table.
            c.V0 = ((int)c.A1 < 30) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)((short)30)), c.V0, origSP);
            if (c.V0 == 0u) break;
            origSP = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)4)), c.A0, origSP);
        }
        origSP = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)4)), c.A0, origSP);
        // Sets A0 = 0x80063AF0 and A1 = 0 as arguments for the first func_80015F10 call.
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        origSP = c.A0;
        c.A0 = c.A0 + 15088u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)15088)), c.A0, origSP);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Fixed scalars: 3 goes to 0x80064E24, and 4 to 0x8005F844.
        memory.WriteU32(c.At + 20004u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 20004u, c.V0);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1980u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1980u, c.V0);
        // V0 now holds 0xFFFFFFFF (-1) and is stored only once, at the 0x8005F824 write below; the
        // other words in this run are zeroed.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1928u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1928u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 2204u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2204u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 2008u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2008u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1896u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1896u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 2344u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2344u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1976u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1976u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1792u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1792u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // 0x80060000 - 2012 is 0x8005F824, the one word in this group set to -1 rather than 0.
        memory.WriteU32(c.At - 2012u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2012u, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1968u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1968u, 0u);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1964u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 1964u, 0u);
        // A2 = 104 completes the first call's arguments: A0 = 0x80063AF0, A1 = 0, A2 = 104.
        c.A2 = 104u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA gets the emulated return address (0x80012594) so the callee sees the same link value
        // as the running program.
        c.RA = 2147558804u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        c.A0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        origSP = c.A0;
        // The second call uses A0 = 0x80063B70, A1 = 0, A2 = 1152, with RA set to 0x800125A8.
        c.A0 = c.A0 + 15216u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)((short)15216)), c.A0, origSP);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 1152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147558824u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80015F10(c, m);
        // Restores the caller's RA saved in the prologue, then pops the 24-byte frame so SP
        // matches its value on entry.
        c.RA = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        origSP = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((short)24)), c.SP, origSP);
        return;
    }

    /// <summary>
    /// Writes 10 to 0x8005F974, 1 to 0x8005F7B8 and 82 to 0x8005F924, then calls func_80012440,
    /// which does not write to these three addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800125B8(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        uint origSP = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((short)(-24))), c.SP, origSP);
        c.V0 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1676u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1676u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 2120u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2120u, c.V0);
        c.V0 = 82u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Storing RA after the first two writes is harmless, because those writes do not touch RA.
        memory.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        memory.WriteU32(c.At - 1756u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 1756u, c.V0);
        // 0x800125EC is the emulated return address, and func_80012440 saves and restores it
        // within its own frame.
        c.RA = 2147558892u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80012440(c, m);
        // Reloads RA from SP+16, because the call set it to 0x800125EC.
        c.RA = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        origSP = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((short)24)), c.SP, origSP);
        return;
    }
}
