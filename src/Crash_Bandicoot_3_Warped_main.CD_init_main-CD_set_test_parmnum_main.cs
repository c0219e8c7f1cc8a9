/*
 * Runs a CD startup routine and three small entry points on an emulated MIPS register file
 * (CpuContext) and memory (PSMemory). CD_init_main saves RA on the emulated stack and calls two
 * setup routines. It then clears a run of globals, calls ResetCallback_main and
 * InterruptCallback_main, and writes through stored pointers until a masked byte reads zero. After
 * that it issues a chain of CD_cw_main calls and a CD_sync_main call, leaving 0 or 0xFFFFFFFF in
 * V0. Every register change is mirrored by a PgxpCpu call when Pgxp.CpuTracking is set, so edits
 * must keep both in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{

    /// <summary>
    /// Runs the whole sequence without reading its incoming arguments, because A0 through A3 are
    /// set before each call. The result comes back in V0: 0 when the final CD_sync_main returns 2,
    /// and 0xFFFFFFFF when any step fails. SP is left as it was found, and RA is restored from the
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_init_main(CpuContext c, IMemory m)
    {
        // The cast requires a PSMemory; any other IMemory throws InvalidCastException here. Reads
        // and writes below go through mem, while callees receive the original m.
        PSMemory mem = (PSMemory) m;
        uint old_sp = c.SP;
        // Opens a 24-byte frame. Only SP+16 is used, to hold RA across the nested calls, and the
        // same 24 is added back at the end.
        c.SP = c.SP - 24U;
        if (Pgxp.CpuTracking)
        {
            // Each PgxpCpu call repeats the register operation just done, with the new and old
            // values, so the tracker follows the same data flow. Dropping one while keeping the
            // operation puts the tracker out of step.
            PgxpCpu.Addi(gpr._sp, gpr._sp, unchecked((short) -24), c.SP, old_sp);
        }
        // A0 is built in two steps, upper value then offset: 2147549184 + 2764 = 2147551948, the
        // argument passed to func_80048058.
        c.A0 = 2147549184U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._a0, c.A0);
        }
        uint temp_a0 = c.A0;
        c.A0 = c.A0 + 2764U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(gpr._a0, gpr._a0, 2764, c.A0, temp_a0);
        }
        // RA must be saved before the first call overwrites it; it is reloaded from SP+16 at the
        // end.
        mem.WriteU32(c.SP + 16U, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._ra, c.SP + 16U, c.RA);
        }
        // RA gets a constant before each call, as a jump-and-link would set it; control still
        // returns through the C# call itself.
        c.RA = 2147774880U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._ra, c.RA);
        }

        func_80048058(c, m);
        c.A0 = 2147549184U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._a0, c.A0);
        }
        uint temp_a0_2 = c.A0;
        // For func_80048110, A0 = 2147549184 + 2776 = 2147551960 and A1 = 2147876864 - 7888 =
        // 2147868976.
        c.A0 = c.A0 + 2776U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(gpr._a0, gpr._a0, 2776, c.A0, temp_a0_2);
        }
        c.A1 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._a1, c.A1);
        }
        uint temp_a1 = c.A1;
        // Subtracting the unsigned constant wraps the same way as adding the signed -7888 given to
        // the tracker, so both agree on 2147868976.
        c.A1 = c.A1 - 7888U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(gpr._a1, gpr._a1, unchecked((short) -7888), c.A1, temp_a1);
        }
        c.RA = 2147774904U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._ra, c.RA);
        }

        func_80048110(c, m);
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        // Six globals below 2147876864 are cleared: bytes at offsets -8595 and -8596, and words at
        // -8624, -8628, -8608 and -8612. The word at -8612 is read again after the first
        // CD_cw_main call, so only code that runs in between can set its bits.
        mem.WriteU8(c.At - 8595U, (byte) 0);
        if (Pgxp.CpuTracking)
        {
            // Byte stores invalidate the tracked value at the address rather than recording a
            // source register.
            PgxpCpu.InvalidateMem(c.At - 8595U, 0U);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU8(c.At - 8596U, (byte) 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.At - 8596U, 0U);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU32(c.At - 8624U, 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._zero, c.At - 8624U, 0U);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU32(c.At - 8628U, 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._zero, c.At - 8628U, 0U);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU32(c.At - 8608U, 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._zero, c.At - 8608U, 0U);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU32(c.At - 8612U, 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._zero, c.At - 8612U, 0U);
        }
        c.RA = 2147774960U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._ra, c.RA);
        }

        ResetCallback_main(c, m);
        c.A1 = 2147745792U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._a1, c.A1);
        }
        uint temp_a1_2 = c.A1;
        // InterruptCallback_main receives A0 = 2 and A1 = 2147745792 + 30432 = 2147776224.
        c.A1 = c.A1 + 30432U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(gpr._a1, gpr._a1, 30432, c.A1, temp_a1_2);
        }
        c.A0 = 2U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._a0, c.A0);
        }
        c.RA = 2147774976U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._ra, c.RA);
        }

        InterruptCallback_main(c, m);
        c.V1 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v1, c.V1);
        }
        // The words at -7916, -7904, -7908 and -7900 from 2147876864 hold pointers. The code loads
        // the pointer first and then reads or writes the byte or word it points to.
        c.V1 = mem.ReadU32(c.V1 - 7916U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._v1, c.V1 - 7916U, c.V1);
        }
        c.V0 = 1U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._v0, c.V0);
        }
        // Writes byte 1 through the -7916 pointer, then reads the byte behind the -7904 pointer
        // and keeps its low three bits.
        mem.WriteU8(c.V1, (byte) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v0, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 7904U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._v0, c.V0 - 7904U, c.V0);
        }
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(gpr._v0);
        }
        uint temp_v0 = c.V0;
        c.V0 = c.V0 & 7U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(gpr._v0, gpr._v0, 7, c.V0, temp_v0);
        }
        // When those three bits are already zero, the wait loop is skipped. Both branches set A0 =
        // 1, which the loop writes and the later CD_cw_main call uses.
        if (c.V0 == 0U)
        {
            c.A0 = 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._a0, c.A0);
            }
        }
        else
        {
            c.A0 = 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._a0, c.A0);
            }
            c.V1 = 7U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._v1, c.V1);
            }
            // Exits only when the low three bits of the byte behind the -7904 pointer read zero;
            // there is no pass counter.
            while (true)
            {
                // Polling on each pass lets pending interrupt handling run and change the memory
                // being re-read.
                Interrupts.Poll(c, m);
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(gpr._v0, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 7916U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(gpr._v0, c.V0 - 7916U, c.V0);
                }
                // Each pass writes 1 through the -7916 pointer and 7 through both the -7904 and
                // -7908 pointers before re-reading. For example, a read of 0x0D masks to 5 and
                // loops again, while 0x08 masks to 0 and exits.
                mem.WriteU8(c.V0, (byte) c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0, c.A0);
                }
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(gpr._v0, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 7904U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(gpr._v0, c.V0 - 7904U, c.V0);
                }
                mem.WriteU8(c.V0, (byte) c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0, c.V1);
                }
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(gpr._v0, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 7908U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(gpr._v0, c.V0 - 7908U, c.V0);
                }
                mem.WriteU8(c.V0, (byte) c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0, c.V1);
                }
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(gpr._v0, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 7904U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(gpr._v0, c.V0 - 7904U, c.V0);
                }
                c.V0 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(gpr._v0);
                }
                uint temp_v0_2 = c.V0;
                c.V0 = c.V0 & 7U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(gpr._v0, gpr._v0, 7, c.V0, temp_v0_2);
                }
                if (c.V0 == 0U)
                {
                    break;
                }
            }
        }
        // Arguments for the first CD_cw_main call are A0 = 1 and A1 = A2 = 0, with A3 cleared
        // further down.
        c.A0 = 1U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._a0, c.A0);
        }
        c.A1 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(gpr._a1, gpr._zero, c.A1);
        }
        c.A2 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(gpr._a2, gpr._zero, c.A2);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        // Clears the byte at -7890, reads it back and copies that value into -7891, so both hold
        // whatever the read returns.
        mem.WriteU8(c.At - 7890U, (byte) 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.At - 7890U, 0U);
        }
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v0, c.V0);
        }
        c.V0 = mem.ReadU8(c.V0 - 7890U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(gpr._v0);
        }
        c.A3 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._a3, c.A3);
        }
        c.A3 = mem.ReadU32(c.A3 - 7916U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._a3, c.A3 - 7916U, c.A3);
        }
        c.V1 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v1, c.V1);
        }
        uint temp_v1 = c.V1;
        // V1 = 2147876864 - 7892 = 2147868972, the byte that then receives 2.
        c.V1 = c.V1 - 7892U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(gpr._v1, gpr._v1, unchecked((short) -7892), c.V1, temp_v1);
        }
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU8(c.At - 7891U, (byte) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.At - 7891U, c.V0);
        }
        c.V0 = 2U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._v0, c.V0);
        }
        mem.WriteU8(c.V1, (byte) c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        // A3 still holds the pointer loaded from -7916, and a zero byte is written through it. A3
        // is only reset to 0, as an argument, after this store.
        mem.WriteU8(c.A3, (byte) 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A3, 0U);
        }
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v0, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 - 7904U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._v0, c.V0 - 7904U, c.V0);
        }
        c.A3 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(gpr._a3, gpr._zero, c.A3);
        }
        mem.WriteU8(c.V0, (byte) 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V0, 0U);
        }
        c.V1 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v1, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 7900U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._v1, c.V1 - 7900U, c.V1);
        }
        c.V0 = 4901U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._v0, c.V0);
        }
        // Stores the word 4901 through the pointer held at -7900.
        mem.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._v0, c.V1, c.V0);
        }
        c.RA = 2147775212U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._ra, c.RA);
        }

        CD_cw_main(c, m);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._v0, c.V0);
        }
        // Tests mask 16 (bit 4) of the word cleared earlier at -8612. CD_cw_main is repeated with
        // A0 = 1 only when that bit is set.
        c.V0 = mem.ReadU32(c.V0 - 8612U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._v0, c.V0 - 8612U, c.V0);
        }
        uint temp_v0_3 = c.V0;
        c.V0 = c.V0 & 16U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(gpr._v0, gpr._v0, 16, c.V0, temp_v0_3);
        }
        if (c.V0 == 0U)
        {
            c.A0 = 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._a0, c.A0);
            }
        }
        else
        {
            c.A0 = 1U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._a0, c.A0);
            }
            c.A1 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(gpr._a1, gpr._zero, c.A1);
            }
            c.A2 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(gpr._a2, gpr._zero, c.A2);
            }
            c.A3 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(gpr._a3, gpr._zero, c.A3);
            }
            c.RA = 2147775252U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._ra, c.RA);
            }

            CD_cw_main(c, m);
        }
        // Next call uses A0 = 10. A nonzero V0 from CD_cw_main counts as failure, and the result
        // becomes 0xFFFFFFFF with no further calls.
        c.A0 = 10U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._a0, c.A0);
        }
        c.A1 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(gpr._a1, gpr._zero, c.A1);
        }
        c.A2 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(gpr._a2, gpr._zero, c.A2);
        }
        c.A3 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(gpr._a3, gpr._zero, c.A3);
        }
        c.RA = 2147775272U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(gpr._ra, c.RA);
        }

        CD_cw_main(c, m);
        if (c.V0 != 0U)
        {
            // Both branches load 0xFFFFFFFF, but in the else branch the calls that follow
            // overwrite it, so only the failure path keeps it.
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._v0, c.V0);
            }
        }
        else
        {
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._v0, c.V0);
            }
            // Same pattern with A0 = 12: a nonzero V0 ends the routine with 0xFFFFFFFF.
            c.A0 = 12U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._a0, c.A0);
            }
            c.A1 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(gpr._a1, gpr._zero, c.A1);
            }
            c.A2 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(gpr._a2, gpr._zero, c.A2);
            }
            c.A3 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(gpr._a3, gpr._zero, c.A3);
            }
            c.RA = 2147775300U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(gpr._ra, c.RA);
            }

            CD_cw_main(c, m);
            if (c.V0 != 0U)
            {
                c.V0 = 4294967295U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(gpr._v0, c.V0);
                }
            }
            else
            {
                c.V0 = 4294967295U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(gpr._v0, c.V0);
                }
                // CD_sync_main is called with A0 = A1 = 0, and its V0 is turned into the final
                // result.
                c.A0 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(gpr._a0, gpr._zero, c.A0);
                }
                c.A1 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(gpr._a1, gpr._zero, c.A1);
                }
                c.RA = 2147775320U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(gpr._ra, c.RA);
                }

                CD_sync_main(c, m);
                uint temp_v0_4 = c.V0;
                // Maps the sync result to 0 or -1. V0 ^ 2 is zero only when V0 was 2, 0 < x gives
                // 1 for any other value, and 0 - 1 wraps to 0xFFFFFFFF. For example, 2 gives 0, 0,
                // 0, while 5 gives 7, 1, 0xFFFFFFFF.
                c.V0 = c.V0 ^ 2U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(gpr._v0, gpr._v0, 2, c.V0, temp_v0_4);
                }
                uint temp_v0_5 = 0U;
                uint temp_v0_6 = c.V0;
                c.V0 = (temp_v0_5 < temp_v0_6) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(gpr._v0, gpr._zero, gpr._v0, c.V0, temp_v0_5, temp_v0_6);
                }
                uint temp_v0_7 = 0U;
                uint temp_v0_8 = c.V0;
                c.V0 = temp_v0_7 - temp_v0_8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(gpr._v0, gpr._zero, gpr._v0, c.V0, temp_v0_7, temp_v0_8);
                }
            }
        }
        // Restores RA from the frame and releases the 24 bytes, so SP returns to its entry value.
        c.RA = mem.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(gpr._ra, c.SP + 16U, c.RA);
        }
        uint old_sp_2 = c.SP;
        c.SP = c.SP + 24U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(gpr._sp, gpr._sp, 24, c.SP, old_sp_2);
        }
    }

    /// <summary>
    /// Forwards the context and memory straight to LibCd.CdDataSync, with no frame of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_datasync_main(CpuContext c, IMemory m) => LibCd.CdDataSync(c, m);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_getsector_main(CpuContext c, IMemory m) => LibCd.CdGetSector(c, m);

    /// <summary>
    /// Calls the same LibCd.CdGetSector as CD_getsector_main, so the two names behave identically.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_getsector2_main(CpuContext c, IMemory m) => LibCd.CdGetSector(c, m);

    /// <summary>
    /// Stores the caller's A0 as a word at 2147876864 - 7944 = 2147868920. Nothing is returned, and
    /// no register other than At changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_set_test_parmnum_main(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;
        c.At = 2147876864U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(gpr._at, c.At);
        }
        mem.WriteU32(c.At - 7944U, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(gpr._a0, c.At - 7944U, c.A0);
        }
    }
}
