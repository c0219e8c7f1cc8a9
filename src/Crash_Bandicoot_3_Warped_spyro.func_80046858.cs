/*
 * Advances a small state machine whose words sit at 0x80070000+19744 (state), +19748 (an argument
 * word) and +19752 (a last-seen value), working through the MIPS-style registers in CpuContext and
 * reading and writing memory through PSMemory. In state 0 it compares a global word at
 * 0x80070000+20056 with the last-seen value, then either copies byte fields, calls func_800467D0,
 * or reads a byte table that moves it to state 1 or 2. States 1 and 2 add 2 or 4 to a byte counter
 * at 0x80070000+19685. Once that counter reaches 16 it calls func_800467D0 with zero and clears
 * the state. Each register and memory change is also reported to PgxpCpu when Pgxp.CpuTracking is
 * set, tagged with its MIPS register number.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// Results are left only in memory and in the context's registers, and m is handed on unchanged
    /// to func_800467D0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80046858(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory, otherwise it throws InvalidCastException before any
        // state is touched.
        var mem = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;
        // Zero means the counter block at the end is skipped; the branches set 2 for state 1 and 4
        // for state 2.
        uint step = 0u;
        // The 0x18-byte frame holds S0 at +0x10 and RA at +0x14, and the end of the method reloads
        // both from the same slots.
        prev = c.SP;
        c.SP = c.SP - 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, prev);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        // S0 ends up as 0x80070000+19744, the state word; S0+4 and S0+8 are the same words that
        // are also read by the absolute offsets 19748 and 19752.
        c.S0 = 0x80070000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        prev = c.S0;
        c.S0 = c.S0 + 19744;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)19744), c.S0, prev);
        mem.WriteU32(c.SP + 0x14, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
        // V1 holds the state for the rest of the dispatch.
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        // A1 keeps the value 1 until the table byte is compared against it in state 0.
        c.A1 = 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // State 1 only arms a counter step of 2.
        if (c.V1 == c.A1)
        {
            prev = c.V1;
            c.V0 = (unchecked((int)(c.V1)) < unchecked((int)(0x2))) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x2), c.V0, prev);
            step = 0x2;
        }
        else
        {
            prev = c.V1;
            c.V0 = (unchecked((int)(c.V1)) < unchecked((int)(0x2))) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x2), c.V0, prev);
            // The signed test sends negative states and 0 here. Only 0 does any work, so a
            // negative state returns untouched.
            if (c.V0 != 0u)
            {
                if (c.V1 == 0u)
                {
                    c.A3 = 0x80070000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    // A3 is the current global value, which is compared with the last-seen value
                    // stored at S0+8.
                    c.A3 = mem.ReadU32(c.A3 + 20056);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 20056, c.A3);
                    c.V0 = mem.ReadU32(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                    // When the values match, nothing advances. A zero value copies fields, and a
                    // nonzero one calls func_800467D0.
                    if (c.A3 == c.V0)
                    {
                        if (c.A3 == 0u)
                        {
                            // All five source bytes are read before any is written. So 19674 and
                            // 19680 get the bytes at 19672 and 19678, 19675 and 19681 get those at
                            // 19673 and 19679, and the counter at 19685 is loaded from 19684.
                            c.V0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU8(c.V0 + 19672);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU8(c.V1 + 19678);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = mem.ReadU8(c.A0 + 19673);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.A1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = mem.ReadU8(c.A1 + 19679);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.A2 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            c.A2 = mem.ReadU8(c.A2 + 19684);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19674, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19674, c.V0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19680, unchecked((byte)c.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19680, c.V1);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19675, unchecked((byte)c.A0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19675, c.A0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19681, unchecked((byte)c.A1));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19681, c.A1);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19685, unchecked((byte)c.A2));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19685, c.A2);
                        }
                        else
                        {
                            // The word at S0+4 is passed in A0 as the argument to func_800467D0.
                            c.A0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = mem.ReadU32(c.A0 + 19748);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 19748, c.A0);
                            // RA is set to the address that follows the call, as the callee's
                            // return address.
                            c.RA = 0x80046930;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800467D0(c, m);
                        }
                    }
                    else
                    {
                        // This reloads the last-seen value, since 19752 is S0+8, to index a table
                        // of 2-byte rows based at 0x80070000-3988.
                        c.V0 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 + 19752);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 19752, c.V0);
                        c.V1 = 0x80070000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        prev = c.V1;
                        c.V1 = c.V1 - 3988;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-3988), c.V1, prev);
                        prev = c.V0;
                        // Example: last-seen 3 and current A3 5 give 0x80070000-3988+6+5, so the
                        // row picks the entry and A3 selects the byte within it.
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                        // The byte read chooses the next state: 1, 2, or anything else, which
                        // leaves all the state unchanged.
                        c.A0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        // A1 still holds 1 from the start of the method.
                        if (c.A0 == c.A1)
                        {
                            // This value is overwritten before use; the counter is set from the
                            // second load of 2 below.
                            c.V0 = 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The state becomes 1, because A0 equals 1 here.
                            mem.WriteU32(c.S0, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0, c.A0);
                            // The old bytes at 19675, 19681, 19673 and 19679 are read before the
                            // writes below. The old 19675 moves to 19674 before 19675 is
                            // overwritten from 19673, and the same happens for 19681 and 19679.
                            c.V1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU8(c.V1 + 19675);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A0 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = mem.ReadU8(c.A0 + 19681);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            c.A1 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = mem.ReadU8(c.A1 + 19673);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            c.A2 = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            c.A2 = mem.ReadU8(c.A2 + 19679);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                            // The counter starts at 2, so state 1 needs seven more steps of 2 to
                            // reach 16.
                            c.V0 = 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19685, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19685, c.V0);
                            // Saving the current value as the last-seen value means the next call
                            // in this state would take the matching path.
                            mem.WriteU32(c.S0 + 8, c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 8, c.A3);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19674, unchecked((byte)c.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19674, c.V1);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19680, unchecked((byte)c.A0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19680, c.A0);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19675, unchecked((byte)c.A1));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19675, c.A1);
                            c.At = 0x80070000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU8(c.At + 19681, unchecked((byte)c.A2));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19681, c.A2);
                        }
                        else
                        {
                            c.V0 = 0x2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Any table byte other than 1 or 2 changes no state, counter or
                            // last-seen value.
                            if (c.A0 == c.V0)
                            {
                                // These are read before 19674 and 19680 are overwritten, so the
                                // old 19675 and 19681 move down one slot.
                                c.V0 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU8(c.V0 + 19675);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = mem.ReadU8(c.V1 + 19681);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                // The state becomes 2, since A0 equals 2 here.
                                mem.WriteU32(c.S0, c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0, c.A0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19674, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19674, c.V0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19680, unchecked((byte)c.V1));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19680, c.V1);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                // This is a second table at 0x80070000-3984, indexed only by A3,
                                // with no row offset.
                                lhs = c.At;
                                rhs = c.A3;
                                c.At = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 7, c.At, lhs, rhs);
                                // Example: A3 5 reads the byte at 0x80070000-3979, which is stored
                                // into 19675 below.
                                c.V1 = mem.ReadU8(c.At - 3984);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                // The counter starts at 4, so three steps of 4 in state 2 bring it
                                // to 16.
                                c.V0 = 0x4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19681, unchecked((byte)0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19681, 0u);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19685, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19685, c.V0);
                                // The last-seen value is updated here just as it is in the state-1
                                // path.
                                mem.WriteU32(c.S0 + 8, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 8, c.A3);
                                c.At = 0x80070000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                mem.WriteU8(c.At + 19675, unchecked((byte)c.V1));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19675, c.V1);
                            }
                        }
                    }
                }
            }
            else
            {
                // A state above 2 falls through with step 0, so it only unwinds the frame.
                c.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    step = 0x4;
                }
            }
        }

        // Here the counter at 19685 is advanced for states 1 and 2.
        if (step != 0u)
        {
            c.V0 = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(c.V0 + 19685);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            // The sum is written back as a single byte, so it wraps past 255. For example, 255+2
            // stores 1.
            c.V0 = c.V0 + step;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)step), c.V0, prev);
            c.At = 0x80070000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU8(c.At + 19685, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 19685, c.V0);
            prev = c.V0;
            // Masking to the stored byte makes the test see exactly what was written. For example,
            // 12+4 gives 16, which fails the unsigned below-16 test and triggers the reset.
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, prev);
            prev = c.V0;
            c.V0 = (unchecked((uint)(c.V0)) < unchecked((uint)(0x10))) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x10), c.V0, prev);
            if (c.V0 == 0u)
            {
                // func_800467D0 is called with a zero argument before the state is cleared.
                c.A0 = 0x0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x80046A60;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800467D0(c, m);
                // The state is reset to 0 through c.S0 as it stands after the call, so the next
                // invocation runs the state-0 comparison again.
                mem.WriteU32(c.S0, 0x0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0x0);
            }
        }

        // RA and S0 come back from the frame slots written on entry, so the caller's S0 survives
        // every path.
        c.RA = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        // Releasing the 0x18 bytes returns SP to its value on entry.
        prev = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, prev);
    }
}
