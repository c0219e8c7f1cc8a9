/*
 * Walks a range of fixed-size 88-byte records starting at 0x80070000 and updates their flag and
 * value fields. func_800516B4 takes a start index in A0, a count in A1 and a byte value in A2. For
 * each record in the range it writes A2 into the byte at +0x429A, except when that byte is zero
 * and the record's halfword and byte fields already agree. When A2 is 0xC0 it also rebuilds the
 * halfword from the byte field. func_80051784 looks up a word in a table, stores it at 0x80074230
 * and passes it to func_800514F0. It then moves the state byte 32 bytes below that address from 1,
 * 2 or 4 to 3. Every Pgxp call mirrors the operation just done into shadow tracking, using MIPS
 * register numbers (2 for V0, 4 for A0, 29 for SP and so on).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void func_800516B4(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint lhs, rhs;

            // A count of zero or less is tested as signed, so no record is touched. V0 still gets
            // A0*2, the same form of value the loop leaves on exit.
            if ((int)(c.A1) <= 0)
            {
                lhs = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
                return;
            }

            lhs = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
            // T0 and T1 stay fixed for the whole loop. 0xFF is compared against the byte at
            // +0x429D, and 0xC0 is compared against A2.
            c.T0 = 0xFFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(8, c.T0);
            c.T1 = 0xC0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(9, c.T1);
            // A1 becomes the exclusive end index A0+count. The addition wraps as uint, but the
            // loop test compares it as signed.
            lhs = c.A1;
            rhs = c.A0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(5, 5, 4, c.A1, lhs, rhs);

            while (true)
            {
                // Polling on every pass lets pending interrupts be serviced during a long range.
                Interrupts.Poll(c, m);
                // This chain turns the 2*A0 already in V0 into 88*A0: +A0 gives 3A0, <<2 gives
                // 12A0, -A0 gives 11A0, <<3 gives 88A0. For example A0=2 gives 176 (0xB0), so the
                // record sits at 0x800700B0.
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V0;
                c.A3 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(7, 2, 3, c.A3, lhs);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                lhs = c.At;
                rhs = c.A3;
                c.At = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(1, 1, 7, c.At, lhs, rhs);
                c.V0 = memory.ReadU8(c.At + 0x429Au);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);

                // A nonzero byte at +0x429A is always overwritten. Only a zero byte goes through
                // the comparison below.
                bool storeMark = true;
                // A zero flag is overwritten only when the halfword at +0x428A minus 260 differs
                // from the byte at +0x429D. With a halfword of 300 and a byte of 40 nothing is
                // stored. With 299 and 40 the store happens.
                if (c.V0 == 0u)
                {
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.A3;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 7, c.At, lhs, rhs);
                    // The halfword is sign-extended.
                    c.V0 = (uint)(short)memory.ReadU16(c.At + 0x428Au);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.At + 0x428Au, c.V0);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.A3;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 7, c.At, lhs, rhs);
                    c.V1 = memory.ReadU8(c.At + 0x429Du);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    lhs = c.V0;
                    // A halfword below 260 wraps to a large uint here, which can never equal a
                    // byte value of 0..255. So such records always get the store.
                    c.V0 = c.V0 - 260u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)(-260), c.V0, lhs);
                    storeMark = c.V1 != c.V0;
                    lhs = c.A0;
                    // V0 was overwritten by the comparison, and the second multiply chain below
                    // needs 2*A0 again.
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
                }

                if (storeMark)
                {
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.A3;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(1, 1, 7, c.At, lhs, rhs);
                    // Only the low byte of A2 is stored.
                    memory.WriteU8(c.At + 0x429Au, (byte)c.A2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.At + 0x429Au, c.A2);
                    lhs = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
                }

                // The record offset is recomputed into V1 and the code below runs whether or not
                // the flag was written.
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V1 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 3, c.V1, lhs);
                c.At = 0x80070000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                lhs = c.At;
                rhs = c.V1;
                c.At = lhs + rhs;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                c.V0 = memory.ReadU8(c.At + 0x429Du);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);

                // Records whose +0x429D byte holds the sentinel 0xFF are skipped.
                if (c.V0 != c.T0)
                {
                    lhs = c.V0;
                    // This is the inverse of the earlier test: writing byte+260 back makes
                    // halfword-260 equal the byte, so a later zero-flag pass skips the store. A
                    // byte of 40 gives 300.
                    c.V0 = c.V0 + 260u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)260, c.V0, lhs);
                    // The reset branch is taken only when the caller passed exactly 0xC0 as the
                    // flag value.
                    if (c.A2 == c.T1)
                    {
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                        lhs = c.At;
                        rhs = c.V1;
                        c.At = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                        // The low 16 bits of byte+260 are stored.
                        memory.WriteU16(c.At + 0x428Au, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.At + 0x428Au, c.V0);
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                        lhs = c.At;
                        rhs = c.V1;
                        c.At = lhs + rhs;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                        // The byte at +0x42A4 receives the same 0xFF sentinel held in T0.
                        memory.WriteU8(c.At + 0x42A4u, (byte)c.T0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.At + 0x42A4u, c.T0);
                    }
                }

                // The index advances, then a signed less-than against the end index decides
                // whether to continue. The loop leaves once A0 >= A1.
                lhs = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, (short)1, c.A0, lhs);
                lhs = c.A0;
                rhs = c.A1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);
                if (c.V0 == 0u)
                    break;
                // The next pass's multiply chain starts from V0 = 2*A0.
                lhs = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
            }

            // On exit V0 is twice the end index. Start 3 with count 2 ends with A0=5 and V0=10.
            lhs = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 4, 1, c.V0, lhs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void func_80051784(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint lhs, rhs;

            // The 24-byte frame keeps S0 at +16 and RA at +20. Both are reloaded at the end before
            // SP is restored.
            lhs = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, lhs);
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the base 0x80074230 across the call because it is callee-saved. The state
            // bytes after the call are addressed from it.
            c.S0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            lhs = c.S0;
            c.S0 = c.S0 + 0x4230u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)0x4230, c.S0, lhs);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // The word loaded here is used as an index. Shifted left by 2 it selects a word from
            // the table at 0x80073688. Index 3 gives offset 12, so the read comes from 0x80073694.
            c.V0 = memory.ReadU32(c.V0 - 1684u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 - 1684u, c.V0);
            // The call's arguments are A0=0, A1=4, A2 = the table word and A3=1.
            c.A1 = 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            memory.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            lhs = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
            c.At = 0x80070000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(1, c.At);
            lhs = c.At;
            rhs = c.V0;
            c.At = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
            c.A2 = memory.ReadU32(c.At + 0x3688u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.At + 0x3688u, c.A2);
            c.A3 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(7, c.A3);
            // The table word is also kept at the S0 base before the callee runs.
            memory.WriteU32(c.S0, c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, c.S0, c.A2);
            // RA is given the return address so the callee sees the normal call setup. RA is
            // reloaded from the stack before this method ends.
            c.RA = 0x800517C4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_800514F0(c, m);

            // The state byte at S0-32 is read after the call, so any change func_800514F0 made to
            // it is seen.
            c.V1 = memory.ReadU8(c.S0 - 32u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            lhs = c.V1;
            // This subtract-then-unsigned-compare is true only for a state of 1 or 2. A state of 0
            // wraps to 0xFFFFFFFF and fails.
            c.V0 = c.V1 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, (short)(-1), c.V0, lhs);
            lhs = c.V0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, lhs);

            bool storeState;
            if (c.V0 != 0u)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                storeState = true;
            }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                lhs = c.V1;
                // The byte load already zero-extended V1, so the mask leaves it unchanged before
                // the test against 4.
                c.V1 = c.V1 & 0xFFu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3, 3, (ushort)0xFF, c.V1, lhs);
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                storeState = c.V1 == c.V0;
                // V0 is set back to 3 so the store below writes 3 whichever branch decided it.
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }

            // States 1, 2 and 4 become 3, and the byte at S0-27 becomes 13. Any other state leaves
            // both bytes unchanged.
            if (storeState)
            {
                memory.WriteU8(c.S0 - 32u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 - 32u, c.V0);
                c.V0 = 13u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.S0 - 27u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 - 27u, c.V0);
            }

            c.RA = memory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            lhs = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)24, c.SP, lhs);
        }
    }
}
