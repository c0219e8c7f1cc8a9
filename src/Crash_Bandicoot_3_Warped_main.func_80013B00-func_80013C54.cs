/*
 * Three routines work on fixed-address tables of 44-byte records through a shared CpuContext,
 * following the MIPS convention: arguments arrive in A0–A3 and the result is left in V0.
 * func_80013B00 updates the halfword at offset 4 of record A0 in the table at 0x80060D70, first
 * calling func_80013A30 when A1 is nonzero. func_80013B8C searches the ten records at 0x80060BB8
 * from last to first and returns the index of a match, or -12. func_80013C54 claims the first
 * record whose offset-4 halfword is 1, fills it and returns its address, or 0 when none is found.
 * When Pgxp.CpuTracking is on, each register or memory operation is mirrored to PgxpCpu with the
 * same register numbers and values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes a record index in A0 and a flag in A1. If A1 is nonzero, it calls func_80013A30 and
    /// then stores 30 at offset 4 of the record. If A1 is zero, it changes an offset-4 value of 30
    /// to 1 and leaves any other value alone. The result in V0 is 30 on the first path and 1 on the
    /// second.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013B00(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint prev, lhs, rhs;
        // Opens a 24-byte stack frame with S0 at SP+0x10 and RA at SP+0x14. Both are reloaded at
        // L0, so every path leaves S0, RA and SP as they were on entry.
        prev = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, prev);
        }
        mem.WriteU32((uint)(c.SP + 0x10), (uint)(c.S0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        }
        // The index is copied into callee-saved S0 so it survives the call to func_80013A30, which
        // receives A0 and A1 unchanged.
        c.S0 = (uint)(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // Both branches save RA, but only the nonzero branch makes a call that overwrites it.
        if ((int)(c.A1) == 0)
        {
            mem.WriteU32((uint)(c.SP + 0x14), (uint)(c.RA));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            }
        }

        else
        {
            mem.WriteU32((uint)(c.SP + 0x14), (uint)(c.RA));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            }
            // RA is given the address just past the call, matching what a jump-and-link would
            // leave, before func_80013A30 runs.
            c.RA = 0x80013B1C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80013A30(c, m);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            prev = c.V0;
            c.V0 = unchecked(c.V0 + 0xD70);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 3440, c.V0, prev);
            }
            prev = c.S0;
            // These shifts, adds and subtracts compute index*44 without a multiply: (i*2 + i) =
            // 3i, <<2 gives 12i, minus i gives 11i, and <<2 gives 44i. For index 2, this is 88, so
            // the record is at 0x80060D70 + 88 = 0x80060DC8.
            c.V1 = (uint)(c.S0 << 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 16, 1, c.V1, prev);
            }
            lhs = c.V1;
            rhs = c.S0;
            c.V1 = c.V1 + c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
            }
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            }
            lhs = c.V1;
            rhs = c.S0;
            c.V1 = unchecked(c.V1 - c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 16, c.V1, lhs, rhs);
            }
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)(c.V1 + c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
            // V0 keeps 30 after the store, so it is the return value on this path.
            c.V0 = 0x1E;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16((uint)(c.V1 + 4), (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.V1 + 4, c.V0);
            }
            goto L0;
        }

        // The same index*44 offset is computed again here, but the record address is left in A0,
        // which overwrites the caller's argument register.
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        prev = c.V1;
        c.V1 = unchecked(c.V1 + 0xD70);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 3440, c.V1, prev);
        }
        prev = c.S0;
        c.V0 = (uint)(c.S0 << 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 16, 1, c.V0, prev);
        }
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = c.V0 + c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
        }
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        }
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = unchecked(c.V0 - c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
        }
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.A0 = (uint)(c.V0 + c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 2, 3, c.A0, lhs, rhs);
        }
        // The halfword is sign-extended, so the comparison with 30 is a signed 32-bit compare.
        c.V1 = unchecked((uint)(short)mem.ReadU16((uint)(c.A0 + 4)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.A0 + 4, c.V1);
        }
        c.V0 = 0x1E;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // V0 is set to 1 in both arms, so this path always returns 1. Only the equal arm writes to
        // memory.
        if ((int)(c.V1) != (int)(c.V0))
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16((uint)(c.A0 + 4), (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 4, c.V0);
            }
        }

        // Epilogue shared by both paths: RA and S0 are restored from the frame before SP is
        // released.
        L0:
        c.RA = mem.ReadU32((uint)(c.SP + 0x14));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        }
        c.S0 = mem.ReadU32((uint)(c.SP + 0x10));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        }
        prev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, prev);
        }
        return;
    }

    /// <summary>
    /// Leaf routine with no stack frame. A0 is the key compared with the halfword at offset 6. A1
    /// is an optional key for the halfword at offset 12, and -1 in A1 turns that test off. The
    /// result in V0 is the index 0–9 of the first match found from the end, or -12 if there is
    /// none.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013B8C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint prev;
        // A2 holds the current index, counting down from 9, and is returned directly on a match.
        // T0 holds the value 1 that the offset-4 halfword must equal in the first pass.
        c.A2 = 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.T0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(8, c.T0);
        }
        // 4294967295 is -1 as a signed word, the value of A1 that skips the offset-12 test.
        c.A3 = 4294967295;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, c.A3);
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.V0 = unchecked(c.V0 + 0xBB8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, 3000, c.V0, prev);
        }
        prev = c.V0;
        // 396 = 9*44, so V1 starts at record 9 of the table at 0x80060BB8 and moves back 44 bytes
        // per step, in step with A2.
        c.V1 = unchecked(c.V0 + 0x18C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, 396, c.V1, prev);
        }
        // Interrupts are polled once per record visited so that long scans still service them.
        L0:
        Interrupts.Poll(c, m);
        c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(c.V1 + 4)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.V1 + 4, c.V0);
        }
        if ((int)(c.V0) != (int)(c.T0))
        {
            goto L2;
        }

        c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(c.V1 + 6)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.V1 + 6, c.V0);
        }
        if ((int)(c.V0) != (int)(c.A0))
        {
            goto L2;
        }

        // With A1 = -1, a record whose offset-4 value is 1 and offset-6 value is A0 matches
        // without reading offset 12.
        if ((int)(c.A1) != (int)(c.A3))
        {
            c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(c.V1 + 12)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.V1 + 12, c.V0);
            }
            if ((int)(c.A1) != (int)(c.V0))
            {
                goto L2;
            }
        }

        // Shared exit for both passes: the index in A2 becomes the result in V0.
        L1:
        Interrupts.Poll(c, m);
        c.V0 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 6, c.V0);
        }
        return;
        L2:
        prev = c.A2;
        c.A2 = c.A2 - 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, -1, c.A2, prev);
        }
        // The signed test lets A2 reach 0, so all ten records are checked. The loop ends with A2
        // at -1.
        if ((int)(c.A2) >= 0)
        {
            prev = c.V1;
            c.V1 = c.V1 - 44;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -44, c.V1, prev);
            }
            goto L0;
        }

        prev = c.V1;
        c.V1 = c.V1 - 44;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, -44, c.V1, prev);
        }
        c.V0 = 0x5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The fallback pass runs only when the first pass found nothing and A0 is exactly 5. For
        // any other key, the routine goes straight to returning -12.
        if ((int)(c.A0) == (int)(c.V0))
        {
            c.A2 = 9;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            prev = c.V0;
            c.V0 = unchecked(c.V0 + 0xBB8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 3000, c.V0, prev);
            }
            prev = c.V0;
            c.V1 = unchecked(c.V0 + 0x18C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, 396, c.V1, prev);
            }
            L3:
            Interrupts.Poll(c, m);
            // This load is zero-extended. After subtracting 20, the unsigned test below against 2
            // accepts only 20 and 21. For example, 19 - 20 wraps to 0xFFFFFFFF and fails, while 21
            // - 20 = 1 passes.
            c.V0 = mem.ReadU16((uint)(c.V1 + 4));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.V1 + 4, c.V0);
            }
            prev = c.V0;
            c.V0 = unchecked(c.V0 - 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -20, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, 2, c.V0, prev);
            }
            if ((int)(c.V0) != 0)
            {
                c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(c.V1 + 6)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1 + 6, c.V0);
                }
                if ((int)(c.V0) == (int)(c.A0))
                {
                    // A record qualifies in this pass only when its offset-6 halfword equals A0
                    // and the signed byte at offset 15 is zero. Its index is then returned through
                    // L1.
                    unchecked { c.V0 = (uint)(sbyte)mem.ReadU8((uint)(c.V1 + 15)); }
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if ((int)(c.V0) == (int)(0))
                    {
                        goto L1;
                    }
                }
            }

            prev = c.A2;
            c.A2 = c.A2 - 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, -1, c.A2, prev);
            }
            if ((int)(c.A2) >= 0)
            {
                prev = c.V1;
                c.V1 = c.V1 - 44;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -44, c.V1, prev);
                }
                goto L3;
            }

            prev = c.V1;
            c.V1 = c.V1 - 44;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -44, c.V1, prev);
            }
        }

        else
        {
            // A2 is reset to 9 on this path as well, but V0 = -12 below is the only result the
            // caller gets.
            c.A2 = 9;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
        }

        // 0xFFFFFFF4 is -12. Both no-match paths reach this point, so a failed search always
        // returns -12.
        c.V0 = 0xFFFFFFF4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
    }

    /// <summary>
    /// Takes a key in A0, words in A1 and A3, and flags in A2. Records start 972 bytes past
    /// 0x80061030, and the record count is the word at base+0x3C8. It claims the first record whose
    /// offset-4 halfword is 1 and returns that record's address, or 0 if the count is not positive
    /// or no record qualifies.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013C54(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint prev, lhs, rhs;
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev = c.V0;
        c.T0 = unchecked(c.V0 + 0x1030);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(8, 2, 4144, c.T0, prev);
        }
        // The count is read before the loop. A count of zero or less skips the scan and returns 0.
        c.V0 = mem.ReadU32((uint)(c.T0 + 0x3C8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.T0 + 0x3C8, c.V0);
        }
        if ((int)(c.V0) <= 0)
        {
            c.V1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 0, c.V1);
            }
        }

        else
        {
            // V1 counts records visited, T3 is 1 (the value a usable record holds at offset 4) and
            // T4 is 2 (the value written there when it is claimed).
            c.V1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 0, c.V1);
            }
            c.T3 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(11, c.T3);
            }
            c.T4 = 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(12, c.T4);
            }
            // Only bit 2 of A2 is kept. It decides whether the byte at offset 14 receives A3 or 0.
            prev = c.A2;
            c.A2 = c.A2 & 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(6, 6, 4, c.A2, prev);
            }
            c.T1 = c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(9, 8, c.T1);
            }
            prev = c.A0;
            // T2 = (A0 >> 1) * 4 is the byte offset of the slot for this key in the pointer array
            // read from base+0xA3C. The arithmetic shift rounds toward minus infinity: A0 = 6
            // gives slot 3 (offset 12), and A0 = -3 gives -2 (offset -8).
            c.V0 = (uint)(((int)c.A0) >> ((int)c.T3));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 4, (int)c.T3 & 31, c.V0, prev);
            }
            prev = c.V0;
            c.T2 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(10, 2, 2, c.T2, prev);
            }
            prev = c.T1;
            // 972 = 0x3CC, so the first record starts just past the count word at base+0x3C8.
            c.T0 = (uint)(c.T1 + 972);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 9, 972, c.T0, prev);
            }
            L0:
            Interrupts.Poll(c, m);
            c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(c.T0 + 4)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.T0 + 4, c.V0);
            }
            // V1 is incremented on both arms, so it always counts the record just examined.
            if ((int)(c.V0) != (int)(c.T3))
            {
                prev = c.V1;
                c.V1 = c.V1 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 1, c.V1, prev);
                }
                goto L4;
            }

            prev = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 1, c.V1, prev);
            }
            // Setting offset 4 to 2 marks the record so later scans that look for 1 skip it. It
            // also stores A0 at +0x14.
            mem.WriteU16((uint)(c.T0 + 4), (ushort)(c.T4));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(12, c.T0 + 4, c.T4);
            }
            mem.WriteU32((uint)(c.T0 + 0x14), (uint)(c.A0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.T0 + 0x14, c.A0);
            }
            // The low byte of A3 always goes to offset 15. Offset 14 gets the same byte when bit 2
            // of A2 was set, and 0 otherwise.
            if ((int)(c.A2) == (int)(0))
            {
                mem.WriteU8((uint)(c.T0 + 15), (byte)(c.A3));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T0 + 15, c.A3);
                }
            }

            else
            {
                mem.WriteU8((uint)(c.T0 + 15), (byte)(c.A3));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T0 + 15, c.A3);
                }
                mem.WriteU8((uint)(c.T0 + 14), (byte)(c.A3));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T0 + 14, c.A3);
                }
                goto L3;
            }

            mem.WriteU8((uint)(c.T0 + 14), 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T0 + 14, 0);
            }
            L3:
            c.V0 = 0x80020000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80020000 - 20852 = 0x8001AE8C. The word read from there is copied into the record
            // at +0x28, and A1 is stored at +0x18.
            c.V0 = mem.ReadU32(unchecked(c.V0 - 20852));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, unchecked(c.V0 - 20852), c.V0);
            }
            mem.WriteU32((uint)(c.T0 + 0x18), (uint)(c.A1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.T0 + 0x18, c.A1);
            }
            mem.WriteU32((uint)(c.T0 + 0x28), (uint)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.T0 + 0x28, c.V0);
            }
            // T1 still holds the table base. The record's address is written into the pointer
            // array slot chosen by T2.
            c.V0 = mem.ReadU32((uint)(c.T1 + 0xA3C));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.T1 + 0xA3C, c.V0);
            }
            lhs = c.T2;
            rhs = c.V0;
            c.V0 = c.T2 + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 10, 2, c.V0, lhs, rhs);
            }
            mem.WriteU32((uint)(c.V0), (uint)(c.T0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(8, c.V0, c.T0);
            }
            // The word at base+0xA28 is incremented once for each record claimed.
            c.V1 = mem.ReadU32((uint)(c.T1 + 0xA28));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.T1 + 0xA28, c.V1);
            }
            // The claimed record's address is the return value.
            c.V0 = c.T0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 8, c.V0);
            }
            prev = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 1, c.V1, prev);
            }
            mem.WriteU32((uint)(c.T1 + 0xA28), (uint)(c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.T1 + 0xA28, c.V1);
            }
            return;
            // The count is re-read on every step, so a change to it while interrupts are polled
            // affects where the scan stops.
            L4:
            c.V0 = mem.ReadU32((uint)(c.T1 + 0x3C8));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.T1 + 0x3C8, c.V0);
            }
            lhs = c.V1;
            rhs = c.V0;
            // Signed compare of records visited against the count. For a count of 3, the scan
            // stops after the third record.
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            }
            if ((int)(c.V0) != 0)
            {
                prev = c.T0;
                c.T0 = c.T0 + 44;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(8, 8, 44, c.T0, prev);
                }
                goto L0;
            }

            prev = c.T0;
            c.T0 = c.T0 + 44;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(8, 8, 44, c.T0, prev);
            }
        }

        // Reached when the count is not positive or no record had offset-4 equal to 1. It returns
        // 0.
        c.V0 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 0, c.V0);
        }
    }

}
