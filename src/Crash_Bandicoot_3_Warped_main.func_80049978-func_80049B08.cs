/*
 * Two routines share a table of 240-byte records and a few global words. func_80049978 takes a
 * signed argument in A0 and picks the record at the current index. A negative argument resets that
 * record and writes the inverted argument through a stored pointer. Zero or a positive argument
 * adds bytes to the record's two byte buffers and writes the argument through the same pointer. It
 * then waits on helper calls and leaves a status in V0. func_80049B08 is its helper: it spins
 * until bit 7 of a watched word is set (V0 = 1) or until func_8004B1E4 returns nonzero first (V0 =
 * 0). Each PgxpCpu call, guarded by Pgxp.CpuTracking, repeats the step above it, and its first
 * arguments are register numbers (1 = At, 2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 29 =
 * SP, 31 = RA).
 */
#pragma warning disable CS0219, CS0414
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using CpuContext = RecompOne.Runtime.Context.CpuContext;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Leaves V0 = -2 (4294967294) if func_80049B08 returns 0, and -3 (4294967293) if
    /// _padClrIntSio0_main returns 0. Otherwise it waits in _padWaitRXready_main, calls
    /// func_8004B1C8 with 400, and returns the word reloaded from the slot at 2147942400 - 11904.
    /// At entry that slot holds the byte read through the pointer at 2147876864 - 7656. Only RA,
    /// S0, S1 and SP are restored; A0, A1, V1 and At keep whatever the last step put there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80049978(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        PSMemory mem = (PSMemory)m;
        // V0 becomes the pointer stored at 2147876864 - 7656. Later steps reload it from there
        // before each write instead of keeping it in a register across calls.
        c.V0 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 7656);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7656, c.V0);
        }
        // V1 is the current record index, read from 2147876864 - 7684. It chooses which 240-byte
        // record the branches below work on.
        c.V1 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 7684);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7684, c.V1);
        }
        // Opens a 32-byte frame with RA at +24, S1 at +20 and S0 at +16. The epilogue reads these
        // same offsets, so the two places must change together.
        uint t6 = c.SP;
        c.SP = c.SP - 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, t6);
        }
        mem.WriteU32((c.SP + 24), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        mem.WriteU32((c.SP + 20), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        mem.WriteU32((c.SP + 16), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // Reads the first byte through the pointer before anything writes to it. The zero-extended
        // byte is saved to the word slot at 2147942400 - 11904 and becomes the normal return
        // value.
        c.V0 = mem.ReadU8((c.V0 + 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        // S1 holds the argument across the calls below, because A0 is reused for call arguments.
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        }
        c.At = 2147942400;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
        }
        mem.WriteU32(c.At - 11904, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 11904, c.V0);
        }
        // Multiplies the index by 240 with two shifts and a subtract: (n << 4) - n = 15n, then <<
        // 4 gives 240n. For n = 3: 48 - 3 = 45, and 45 << 4 = 720.
        uint t7 = c.V1;
        c.V0 = c.V1 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, t7);
        }
        uint t5 = c.V0;
        uint t6_1 = c.V1;
        c.V0 = (uint)(t5 - t6_1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t5, t6_1);
        }
        c.V1 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        // V1 is the base of the record table, read from 2147876864 - 7696. Each branch below
        // computes the record address as base + 240n into S0.
        c.V1 = mem.ReadU32(c.V1 - 7696);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7696, c.V1);
        }
        uint t8 = c.V0;
        c.V0 = c.V0 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, t8);
        }
        bool waitReady = false;
        // The sign bit of the argument picks the path. Zero and positive values go through the
        // buffer-and-write path; negative values reset the record and write the inverted value.
        if ((int)c.S1 >= 0)
        {
            uint t9 = c.V1;
            uint t0 = c.V0;
            c.S0 = t9 + t0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 2, c.S0, t9, t0);
            }
            // Byte +68 counts entries in the buffer whose pointer sits at record +60, and 255
            // marks the buffer as unused. At 255 the store is skipped, but the counter is still
            // incremented below, wrapping to 0.
            c.V1 = mem.ReadU8((c.S0 + 68));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            c.V0 = 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU8((c.S0 + 68));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU32((c.S0 + 60));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 60, c.V1);
                }
                c.A0 = 2147942400;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }
                // Reads the low byte of the slot filled at entry and stores it at buffer +
                // counter. For example, counter 5 stores it at pointer + 5.
                c.A0 = mem.ReadU8(c.A0 - 11904);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                }
                uint t0_2 = c.V1;
                uint t1_2 = c.V0;
                c.V1 = t0_2 + t1_2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t0_2, t1_2);
                }
                mem.WriteU8(c.V1, (byte)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.A0);
                }
            }
            // Counter +68 is incremented as a byte: 254 becomes 255 and 255 becomes 0. After a
            // wrap to 0, the next non-negative call writes at index 0.
            c.V0 = mem.ReadU8((c.S0 + 68));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            uint t0_3 = c.V0;
            c.V0 = c.V0 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, t0_3);
            }
            mem.WriteU8((c.S0 + 68), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 68, c.V0);
            }
            c.RA = 2147785312;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_80049B08(c, m);
            // A zero result ends the call with -2. The 2 loaded just before is overwritten, and
            // the waits and pad calls below are skipped.
            if (c.V0 == 0u)
            {
                c.V0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                c.V0 = 4294967294;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                c.V1 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                // The word at 2147876864 - 7680 selects the argument for func_8004B1C8: 60 when it
                // equals 2, otherwise 5.
                c.V1 = mem.ReadU32(c.V1 - 7680);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7680, c.V1);
                }
                if (c.V1 != c.V0)
                {
                    c.A0 = 5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    c.A0 = 60;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                }
                c.RA = 2147785360;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                func_8004B1C8(c, m);
                // Spins until func_8004B1E4 returns nonzero, running Interrupts.Poll on each pass.
                // A0 is set to 60 after each failed pass and again after the loop.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2147785368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    func_8004B1E4(c, m);
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                    c.A0 = 60;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                }
                c.A0 = 60;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
                // Writes the low byte of the argument through the pointer. The pointer is reloaded
                // from 2147876864 - 7656 because V0 was reused in between.
                c.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 7656);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7656, c.V0);
                }
                mem.WriteU8(c.V0, (byte)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.S1);
                }
                // Byte +69 is the fill count of a second buffer whose pointer sits at record +64.
                // The argument byte is stored at pointer + old count, and the count rises by one
                // as a byte. For example, count 1 stores at pointer + 1 and leaves 2.
                c.V0 = mem.ReadU8((c.S0 + 69));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                c.A1 = mem.ReadU32((c.S0 + 64));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 64, c.A1);
                }
                uint t4_2 = c.V0;
                c.V1 = c.V0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 1, c.V1, t4_2);
                }
                uint t0_4 = c.V0;
                uint t1_3 = c.A1;
                c.V0 = t0_4 + t1_3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, t0_4, t1_3);
                }
                mem.WriteU8((c.S0 + 69), (byte)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 69, c.V1);
                }
                mem.WriteU8(c.V0, (byte)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.S1);
                }
                c.RA = 2147785420;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                func_8004B1C8(c, m);
                c.RA = 2147785428;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // _padClrIntSio0_main decides the outcome. Zero returns -3; nonzero goes on to the
                // wait block, which replaces V0.
                _padClrIntSio0_main(c, m);
                if (c.V0 == 0u)
                {
                    c.V0 = 4294967293;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 4294967293;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    waitReady = true;
                }
            }
        }
        else
        {
            // On the negative path the record is found the same way. Counter +68 is set to 255, so
            // the non-negative path then skips its +60 buffer. Count +69 is set to 1, and ~A0 goes
            // into index 0 of the +64 buffer.
            uint t1 = c.V1;
            uint t2 = c.V0;
            c.S0 = t1 + t2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 2, c.S0, t1, t2);
            }
            c.V1 = mem.ReadU32((c.S0 + 64));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 64, c.V1);
            }
            c.V0 = 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8((c.S0 + 68), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 68, c.V0);
            }
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8((c.S0 + 69), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 69, c.V0);
            }
            // NOR with zero is a bitwise NOT. For example, A0 = -2 gives 1, so the byte 1 is
            // stored.
            uint t3 = 0u;
            uint t4 = c.S1;
            c.V0 = ~(t3 | t4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 17, c.V0, t3, t4);
            }
            mem.WriteU8(c.V1, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            c.V1 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU32(c.V1 - 7656);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7656, c.V1);
            }
            // Waits until bit 0 of the halfword at pointer + 4 is set. The loop only reads that
            // halfword, so the bit must change elsewhere; Interrupts.Poll lets pending interrupts
            // run on each pass.
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 4, c.V0);
                }
                uint t0_1 = c.V0;
                c.V0 = c.V0 & 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, t0_1);
                }
            }
            while (c.V0 == 0);
            // Next waits for func_8004B1E4 to return nonzero. The NOT inside the loop only
            // refreshes V0, which is computed again after the loop.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 2147785224;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                func_8004B1E4(c, m);
                if (c.V0 != 0u)
                {
                    break;
                }
                uint t1_1 = 0u;
                uint t2_1 = c.S1;
                c.V0 = ~(t1_1 | t2_1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 17, c.V0, t1_1, t2_1);
                }
            }
            // Writes ~A0 through the pointer, which is loaded again from 2147876864 - 7656 rather
            // than taken from before the calls.
            uint t3_1 = 0u;
            uint t4_1 = c.S1;
            c.V0 = ~(t3_1 | t4_1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 17, c.V0, t3_1, t4_1);
            }
            c.V1 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = mem.ReadU32(c.V1 - 7656);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 7656, c.V1);
            }
            mem.WriteU8(c.V1, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
            }
            // This path always reaches the wait block, so a negative argument never returns -2 or
            // -3.
            waitReady = true;
        }
        // Runs for a negative argument, and for a non-negative one when both func_80049B08 and
        // _padClrIntSio0_main returned nonzero.
        if (waitReady)
        {
            c.RA = 2147785444;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            _padWaitRXready_main(c, m);
            // func_8004B1C8 gets 400 here, compared with 5 or 60 on the non-negative path.
            c.A0 = 400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2147785452;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_8004B1C8(c, m);
            c.V0 = 2147942400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // Loads the return value from the slot filled at entry, replacing the -3 set on the
            // non-negative path.
            c.V0 = mem.ReadU32(c.V0 - 11904);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 11904, c.V0);
            }
        }
        // Restores RA, S1 and S0 from the offsets written at entry and pops the 32-byte frame.
        // Every path ends here.
        c.RA = mem.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint t2_2 = c.SP;
        c.SP = c.SP + 32;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, t2_2);
        }
        return;
    }

    /// <summary>
    /// Reads the address stored at 2147876864 - 7660 and watches the word at that address. Returns
    /// V0 = 1 as soon as bit 7 (value 128) of that word is set, or V0 = 0 if func_8004B1E4 returns
    /// nonzero first. The bit is tested before each call, so if it is already set, func_8004B1E4 is
    /// never called. Only RA is saved, at +16 in a 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80049B08(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 7660);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7660, c.V0);
        }
        uint t2 = c.SP;
        c.SP = c.SP - 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, t2);
        }
        mem.WriteU32((c.SP + 16), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        while (true)
        {
            // Reads the watched word through the pointer. Each later pass first reloads the
            // pointer from 2147876864 - 7660, so a changed pointer is followed.
            c.V0 = mem.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            }
            uint t0 = c.V0;
            // Only bit 7 counts. For example, 128 and 448 end the wait with 1, but 127 does not.
            c.V0 = c.V0 & 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 128, c.V0, t0);
            }
            if (c.V0 != 0)
            {
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                break;
            }
            // The 1 set here never leaves this pass as a result: the next exit sets V0 to 0, and
            // continuing reloads V0.
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.RA = 2147785508;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_8004B1E4(c, m);
            // A nonzero result from func_8004B1E4 ends the wait with V0 = 0, so the caller returns
            // -2.
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
                break;
            }
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 7660);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 7660, c.V0);
            }
        }
        // Restores RA and pops the 24-byte frame on both exits.
        c.RA = mem.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint t1 = c.SP;
        c.SP = c.SP + 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, t1);
        }
        return;
    }
}
