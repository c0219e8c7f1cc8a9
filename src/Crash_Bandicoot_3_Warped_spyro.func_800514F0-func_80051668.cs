/*
 * Three routines compute addresses from CPU-context registers and fixed bases near 0x80070000.
 * They replay MIPS instructions one at a time, with a PGXP tracking call after each register or
 * memory change when tracking is on. func_800514F0 splits a 32-bit value into decimal digits in a
 * stack scratch area, then copies them, most significant first, into consecutive slots spaced 88
 * bytes apart. func_8005160C and func_80051668 walk a run of indices, add the common delta in A2
 * to entries read from one table, and store the sums in another. Every loop calls Interrupts.Poll
 * once per pass, and each routine gives back its stack space before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_spyro
    {
        /// <summary>
        /// Inputs: A2 is the value to convert, A1 the number of slots to fill, A0 the first slot
        /// index, and A3 the write mode. When A1 is positive, A2 ends equal to A1 and A0 ends at
        /// its start plus A1. Otherwise A2 ends at 0 and A0 is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800514F0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;
            prev = c.SP;
            // The 16 reserved bytes hold one byte per digit, and T0 is the write cursor. A 32-bit
            // value has at most 10 decimal digits, so they fit.
            c.SP = c.SP - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFF0)), c.SP, prev);
            // For zero the digit loop is skipped. The T0 == SP check further down then supplies
            // the single 0 digit.
            if (c.A2 == 0u)
            {
                c.T0 = c.SP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 29, c.T0);
            }
            else
            {
                c.T0 = c.SP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 29, c.T0);
                // T1 becomes 0x66666667. The loop divides by 10 with a multiply: it takes the high
                // word of the product shifted right by 2, then subtracts the dividend's sign.
                c.T1 = 0x66660000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                prev = c.T1;
                c.T1 = c.T1 | 0x6667u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)(0x6667)), c.T1, prev);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    lhs = c.A2;
                    rhs = c.T1;
                    // The signed 64-bit product is split the way MIPS mult splits it, with the
                    // upper word in HI and the lower word in LO.
                    long product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = unchecked((uint)product);
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 9, c.HI, c.LO, lhs, rhs, true);
                    prev = c.A2;
                    c.V0 = (uint)((int)c.A2 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, (byte)(0x1F), c.V0, prev);
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    prev = c.T2;
                    c.V1 = (uint)((int)c.T2 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, (byte)(0x2), c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (byte)(0x2), c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x1), c.V0, prev);
                    lhs = c.A2;
                    rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, lhs, rhs);
                    // Digits are stored least significant first as raw values 0 to 9. For A2 =
                    // 307, bytes 7, 0 and 3 go to SP, SP+1 and SP+2.
                    mem.WriteU8(c.T0, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0, c.V0);
                    c.A2 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                    if (c.A2 == 0u)
                    {
                        break;
                    }
                    prev = c.T0;
                    c.T0 = c.T0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(0x1)), c.T0, prev);
                }
                prev = c.T0;
                c.T0 = c.T0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(0x1)), c.T0, prev);
            }
            // A cursor still at SP means no digit was produced, which happens only when A2 was
            // zero. One 0 digit is stored so that at least one digit is shown.
            if (c.T0 == c.SP)
            {
                mem.WriteU8(c.SP, (byte)(0x0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, 0u);
                prev = c.SP;
                c.T0 = c.SP + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, unchecked((short)(0x1)), c.T0, prev);
            }
            // A1 is compared as a signed value, so zero or a negative count writes no slot.
            if ((int)(c.A1) <= 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            }
            else
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                // T1 holds the 0xFF marker byte that mode A3 != 0 writes into each slot that
                // receives a digit.
                c.T1 = 0xFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Digits remain while the cursor is above SP. Stepping it back reads them most
                    // significant first. For 307 with A1 = 4, slots A0 to A0+2 get 3, 0 and 7, and
                    // slot A0+3 takes the else branch. If A1 is smaller than the digit count, only
                    // the leading digits are placed.
                    if (c.T0 != c.SP)
                    {
                        prev = c.T0;
                        c.T0 = c.T0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(0xFFFF)), c.T0, prev);
                        prev = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, (byte)(0x1), c.V0, prev);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x2), c.V0, prev);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                        // The digit is loaded here so that either write mode below can use it.
                        c.V1 = mem.ReadU8(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x3), c.V0, prev);
                        c.At = 0x80070000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        lhs = c.At;
                        rhs = c.V0;
                        c.At = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                        // When A3 is zero, only the digit byte at offset 0x429D of the slot is
                        // written.
                        if (c.A3 == 0u)
                        {
                            mem.WriteU8(c.At + 0x429Du, (byte)(c.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x429Du, c.V1);
                        }
                        else
                        {
                            // When A3 is non-zero, the 0xFF marker goes to offset 0x42A4. The
                            // digit plus 0x104 is then stored as a 16-bit value at offset 0x428A,
                            // so digit 7 is stored as 0x10B.
                            mem.WriteU8(c.At + 0x42A4u, (byte)(c.T1));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x42A4u, c.T1);
                            prev = c.V1;
                            c.V1 = c.V1 + 0x104u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x104)), c.V1, prev);
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            lhs = c.At;
                            rhs = c.V0;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                            mem.WriteU16(c.At + 0x428Au, (ushort)(c.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 0x428Au, c.V1);
                        }
                        prev = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0x1)), c.A2, prev);
                    }
                    else
                    {
                        // This slot has no digit. With A3 zero the slot memory is left as it was.
                        // With A3 non-zero only the byte at offset 0x42A4 is cleared to 0, using
                        // the same 88*A0 offset as above.
                        if (c.A3 == 0u)
                        {
                            prev = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, (byte)(0x1), c.V0, prev);
                        }
                        else
                        {
                            prev = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, (byte)(0x1), c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x2), c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x3), c.V0, prev);
                            c.At = 0x80070000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            lhs = c.At;
                            rhs = c.V0;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                            mem.WriteU8(c.At + 0x42A4u, (byte)(0x0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x42A4u, 0u);
                        }
                        // A2 counts slots handled in both branches, so the bound check below is
                        // the same whether or not a digit was placed.
                        prev = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(0x1)), c.A2, prev);
                    }
                    // The loop continues while A2 < A1, compared as signed values. A0 advances
                    // between passes and once more after the last pass.
                    lhs = c.A2;
                    rhs = c.A1;
                    c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 5, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1)), c.A0, prev);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x1)), c.A0, prev);
            }
            // Releasing the scratch area leaves the digit bytes in memory below the restored SP.
            prev = c.SP;
            c.SP = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x10)), c.SP, prev);
        }
        
        /// <summary>
        /// For each index i from A0 to A0+A1-1, the word at 0x80068520 + 12*i plus A2 is stored at
        /// 0x80070000 + 88*i + 0x4264. On exit A3 equals A1 (0 if A1 &lt;= 0), and V1 is left at A0
        /// + A1 when A1 is positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005160C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;
            prev = c.SP;
            // The 8 reserved bytes are released at the end, and nothing between reads or writes
            // them.
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFF8)), c.SP, prev);
            // A1 is compared as a signed value, so a count of zero or less performs no writes.
            if ((int)(c.A1) <= 0)
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                lhs = c.A0;
                rhs = c.A3;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 7, c.V1, lhs, rhs);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    prev = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(0x1)), c.A3, prev);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (byte)(0x1), c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x2), c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V0;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    // 0x80070000 - 0x7AE0 gives the source table base 0x80068520. The source
                    // entries are 12 bytes apart.
                    c.V0 = mem.ReadU32(c.At - 0x7AE0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At - 0x7AE0u, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (byte)(0x3), c.V1, prev);
                    lhs = c.V0;
                    rhs = c.A2;
                    // The delta in A2 is added as an unsigned 32-bit sum, so it wraps on overflow.
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V1;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 3, c.At, lhs, rhs);
                    mem.WriteU32(c.At + 0x4264u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4264u, c.V0);
                    lhs = c.A3;
                    rhs = c.A1;
                    // With A1 = 3, the passes run with A3 = 1, 2 and 3 after the increment, and
                    // the loop breaks after the third pass.
                    c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    lhs = c.A0;
                    rhs = c.A3;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 7, c.V1, lhs, rhs);
                }
                // This leaves V1 one index past the last entry written.
                lhs = c.A0;
                rhs = c.A3;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 7, c.V1, lhs, rhs);
            }
            prev = c.SP;
            c.SP = c.SP + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x8)), c.SP, prev);
        }
        
        /// <summary>
        /// For each index i from A0 to A0+A1-1, the halfword at 0x800685AE + 8*i plus A2 is stored
        /// as 16 bits at 0x80074676 + 8*i. On exit A3 equals A1 (0 if A1 &lt;= 0), and V0 is left
        /// at A0 + A1 when A1 is positive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80051668(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;
            prev = c.SP;
            // The 8 reserved bytes are released at the end, and nothing between reads or writes
            // them.
            c.SP = c.SP - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFF8)), c.SP, prev);
            // A1 is compared as a signed value, so a count of zero or less performs no writes.
            if ((int)(c.A1) <= 0)
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                lhs = c.A0;
                rhs = c.A3;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 7, c.V0, lhs, rhs);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    prev = c.V0;
                    // The offset 8*i serves both the read and the write, since both tables space
                    // their entries 8 bytes apart. For i = 3 the offset is 24.
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (byte)(0x3), c.V0, prev);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V0;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    c.V1 = mem.ReadU16(c.At - 0x7A52u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.At - 0x7A52u, c.V1);
                    prev = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(0x1)), c.A3, prev);
                    lhs = c.V1;
                    rhs = c.A2;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                    c.At = 0x80070000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    lhs = c.At;
                    rhs = c.V0;
                    c.At = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, lhs, rhs);
                    mem.WriteU16(c.At + 0x4676u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.At + 0x4676u, c.V1);
                    lhs = c.A3;
                    rhs = c.A1;
                    c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    lhs = c.A0;
                    rhs = c.A3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 7, c.V0, lhs, rhs);
                }
                // V0 ends one index past the last entry written.
                lhs = c.A0;
                rhs = c.A3;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 7, c.V0, lhs, rhs);
            }
            prev = c.SP;
            c.SP = c.SP + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x8)), c.SP, prev);
        }
    }
}
