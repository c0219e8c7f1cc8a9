// func_800131CC
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131CC(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;

        // Reserves a 24-byte frame on the emulated stack. Only the word at SP+16 is used, to hold
        // RA, and the matching add at the end releases the frame.
        c.SP = unchecked(c.SP - 0x18u);
        // Each Pgxp.CpuTracking line passes the operation just done to PgxpCpu, using MIPS
        // register numbers: 29 is SP, 31 is RA, 2 and 3 are V0 and V1, 4 to 7 are A0 to A3.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, unchecked(c.SP + 24u));
        // A1 holds the record pointer from here on, because A0 is later reused as the loop counter
        // or as the callee's argument.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA is saved because the state 3 and 13 path overwrites c.RA before calling
        // func_80012588. It is reloaded from SP+16 just before the frame is popped.
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // The 16-bit state at +4 is sign-extended, so a stored 0xFFFF compares as -1 and can never
        // equal 2, 3 or 13.
        c.A2 = unchecked((uint)(short)ps.ReadU16(c.A1 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A1 + 4, c.A2);
        // T0, the word at +28, is the number of 44-byte entries the loop visits.
        c.T0 = ps.ReadU32(c.A1 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 28, c.T0);
        bool reset;
        // A state of 3 or 13 selects the call path, and any other state goes to the entry loop. A3
        // is cleared on both sides.
        if (c.A2 == c.V0)
        {
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            reset = true;
        }
        else
        {
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.V0 = 0xD;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Here reset is true only for state 13. A0 is zeroed so it can serve as the loop
            // counter; on the call path it is replaced by the record's first word anyway.
            reset = c.A2 == c.V0;
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        if (reset)
        {
            // The first word of the record becomes A0 for func_80012588, which also receives the
            // record itself in A1.
            c.A0 = ps.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The state is written as 4 before the call, so func_80012588 already sees the record
            // in state 4.
            ps.WriteU16(c.A1 + 4, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
            // RA is given the address of the instruction after the call, the value the callee
            // would return through.
            c.RA = 0x80013208;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012588(c, m);
            // The call path returns 0 in V0.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            // The count is compared as a signed value, so 0 or any word with the top bit set skips
            // the loop.
            if ((int)c.T0 <= 0)
            {
                c.T1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            }
            else
            {
                // T1 takes A0, which is zero at this point, and nothing in the loop assigns T1.
                c.T1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
                // T3 holds 2, the state value that enables the per-entry writes below.
                c.T3 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    var __tmp = c.V0;
                    c.T2 = unchecked(c.V0 + 0x1030u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 4144, c.T2, __tmp);
                }
                while (true)
                {
                    // Interrupts.Poll runs at the start of every pass, before the current entry is
                    // read or written.
                    Interrupts.Poll(c, m);
                    // A2 is the first entry's state, read once before the loop and not reloaded,
                    // so either every entry takes this path (state 2) or none does. The entry's
                    // own state is read again below and compared with A2.
                    if (c.A2 == c.T3)
                    {
                        // With T1 zero, this is the branch taken, and it clears the halfword at
                        // +10 of the current entry.
                        if (c.T1 == 0u)
                        {
                            ps.WriteU16(c.A1 + 10, unchecked((ushort)c.T1));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1 + 10, c.T1);
                        }
                        else
                        {
                            ps.WriteU16(c.A1 + 10, unchecked((ushort)c.T1));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1 + 10, c.T1);
                            c.V0 = ps.ReadU32(c.A1 + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20, c.V0);
                            c.V1 = ps.ReadU32(c.T2 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 24, c.V1);
                            {
                                var __tmp = c.V0;
                                c.V0 = unchecked((uint)((int)c.V0 >> 1));
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __tmp);
                            }
                            {
                                var __tmp = c.V0;
                                c.V0 = unchecked(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp);
                            }
                            {
                                var __s = c.V1;
                                var __t = c.V0;
                                c.V1 = unchecked(__s + __t);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __s, __t);
                            }
                            c.V0 = ps.ReadU32(c.V1 + 0x420);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1056, c.V0);
                            {
                                var __s = c.A3;
                                c.V1 = unchecked(c.A3 + 0x20u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, 32, c.V1, __s);
                            }
                            {
                                var __tmp = c.V0;
                                c.V0 = unchecked(c.V0 & 0x3Fu);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, __tmp);
                            }
                            {
                                var __s = c.V1;
                                var __t = c.V0;
                                c.A3 = unchecked(__s - __t);
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, __s, __t);
                            }
                            ps.WriteU16(c.A1 + 8, unchecked((ushort)c.A3));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A1 + 8, c.A3);
                        }
                        // The current entry's own state is read fresh here. For the first entry it
                        // still equals A2, since nothing has written its +4 yet.
                        c.V0 = unchecked((uint)(short)ps.ReadU16(c.A1 + 4));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4, c.V0);
                        // An entry whose state is no longer 2 is moved to 13 and gets the constant
                        // write below. An entry still in state 2 is moved to 3 instead.
                        if (c.V0 != c.A2)
                        {
                            c.V0 = 0xD;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.T1 == 0u)
                            {
                                // With T1 zero, the state becomes 13 and the word at +44 is copied
                                // into +16. After that, +16 holds the address used by the halfword
                                // store that follows.
                                ps.WriteU16(c.A1 + 4, unchecked((ushort)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
                                c.V0 = ps.ReadU32(c.A1 + 44);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 44, c.V0);
                                ps.WriteU32(c.A1 + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 16, c.V0);
                            }
                            else
                            {
                                ps.WriteU16(c.A1 + 4, unchecked((ushort)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
                                c.V0 = ps.ReadU32(c.A1 + 20);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 20, c.V0);
                                c.V1 = ps.ReadU32(c.T2 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 24, c.V1);
                                {
                                    var __tmp = c.V0;
                                    c.V0 = unchecked((uint)((int)c.V0 >> 1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __tmp);
                                }
                                {
                                    var __tmp = c.V0;
                                    c.V0 = unchecked(c.V0 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp);
                                }
                                {
                                    var __s = c.V1;
                                    var __t = c.V0;
                                    c.V1 = unchecked(__s + __t);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __s, __t);
                                }
                                c.V0 = ps.ReadU32(c.V1 + 0x420);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1056, c.V0);
                                c.V1 = unchecked((uint)(short)ps.ReadU16(c.A1 + 8));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 8, c.V1);
                                {
                                    var __tmp = c.V0;
                                    c.V0 = unchecked(c.V0 & 0x3Fu);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, __tmp);
                                }
                                {
                                    var __s = c.V0;
                                    var __t = c.V1;
                                    c.V0 = unchecked(__s + __t);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __s, __t);
                                }
                                c.V1 = ps.ReadU32(c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                                {
                                    var __tmp = c.V0;
                                    c.V0 = unchecked(c.V0 << 0xB);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, __tmp);
                                }
                                {
                                    var __s = c.V1;
                                    var __t = c.V0;
                                    c.V1 = unchecked(__s + __t);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __s, __t);
                                }
                                ps.WriteU32(c.A1 + 16, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 16, c.V1);
                            }
                            // +16 is read back to get the address just stored. The constant 0x8765
                            // is then written as a halfword at that address, which is outside the
                            // entry itself.
                            c.V1 = ps.ReadU32(c.A1 + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 16, c.V1);
                            c.V0 = 0x8765;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 34661, c.V0, 0u);
                            ps.WriteU16(c.V1, unchecked((ushort)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                        }
                        else
                        {
                            c.V0 = 0xD;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // V0 ends as 3, so an entry still in state 2 leaves this pass in state
                            // 3. When A2 is 2, the first entry always goes this way.
                            ps.WriteU16(c.A1 + 4, unchecked((ushort)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
                        }
                    }
                    // V1 keeps the address of the entry just handled, and it becomes the return
                    // value when the loop ends.
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                    {
                        var __s = c.A0;
                        c.A0 = unchecked(c.A0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, __s);
                    }
                    {
                        var __l = c.A0;
                        var __r = c.T0;
                        // The incremented counter is compared signed against T0. With T0 = 3,
                        // passes run for A0 = 0, 1 and 2, and the loop stops when A0 reaches 3.
                        c.V0 = unchecked(((int)__l < (int)__r) ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 8, c.V0, __l, __r);
                    }
                    // A zero result means the counter has reached the count, so no further entry
                    // is visited.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    {
                        var __s = c.V1;
                        // Entries are laid out downward, with each one starting 44 bytes below the
                        // previous. With the record at X and T0 = 3, the loop visits X, X-44 and
                        // X-88.
                        c.A1 = unchecked(c.V1 - 0x2Cu);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)-44, c.A1, __s);
                    }
                }
                {
                    var __s = c.V1;
                    // On exit A1 is stepped once more, to one entry past the last one visited. The
                    // result comes from V1, not A1.
                    c.A1 = unchecked(c.V1 - 0x2Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)-44, c.A1, __s);
                }
            }
            // After the loop, V0 returns the address of the last entry visited, X-88 in the
            // example above.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        // RA is restored from the slot written at entry, and the 24-byte frame is released,
        // leaving SP as the caller had it.
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        { var __tmp = c.SP; c.SP = unchecked(c.SP + 0x18u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __tmp); }
    }
}
