/*
 * Two branch-free routines over guest memory reached through the CPU context's argument registers.
 * func_80018DA8 fills nine consecutive 32-bit words at A0: the first six become 0 and the last
 * three become 4096. func_80018DD4 reads A1 as nine signed 16-bit values in three rows of three
 * and A0 as three 32-bit words. For each row it stores the dot product, shifted right by 12, to
 * successive words at A2. 4096 is 1 << 12, so a row element of 4096 passes its A0 word through
 * that shift unchanged.
 */
namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Needs A0 to address at least 36 writable bytes. It reads nothing from memory, so the old
        /// contents never matter. On return V0 still holds 4096, so a caller reading V0 as a result
        /// sees that value. When tracking is on, each step is mirrored to PgxpCpu using MIPS
        /// register numbers: 0 is the zero register and 2 is V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018DA8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            {
                // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
                // All reads and writes below go through this concrete type.
                var mem = (RecompOne.Runtime.Memory.PSMemory)m;
                c.V0 = 4096;
                // Each CpuTracking block reports the step just performed to PgxpCpu, passing the
                // destination register number, the address and the value. Removing a block changes
                // only the tracking, not the emulated result.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // The three zero pairs (12–20, then 0–8) do not overlap, so their order has no
                // effect on the final memory. Only the final nine-word layout matters: offsets
                // 0–20 hold 0 and 24–32 hold 4096.
                mem.WriteU32(c.A0 + 12, 0x00000000);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 12), 0x00000000);
                }
                mem.WriteU32(c.A0 + 16, 0x00000000);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 16), 0x00000000);
                }
                mem.WriteU32(c.A0 + 20, 0x00000000);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 20), 0x00000000);
                }
                mem.WriteU32(c.A0 + 0, 0x00000000);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 0), 0x00000000);
                }
                mem.WriteU32(c.A0 + 4, 0x00000000);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 4), 0x00000000);
                }
                mem.WriteU32(c.A0 + 8, 0x00000000);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.A0 + 8), 0x00000000);
                }
                // The same V0 value is stored three times, so offsets 24, 28 and 32 all end up
                // equal. Each store is reported as coming from register 2 rather than as a
                // constant.
                mem.WriteU32(c.A0 + 24, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A0 + 24), c.V0);
                }
                mem.WriteU32(c.A0 + 28, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A0 + 28), c.V0);
                }
                mem.WriteU32(c.A0 + 32, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A0 + 32), c.V0);
                }
            }
        }

        /// <summary>
        /// The inputs are A1, nine signed halfwords at offsets 0–16; A0, three words at offsets 0,
        /// 4 and 8; and A2, three output words. For each row r, the output word at A2 + 4r is
        /// (h[3r]·w0 + h[3r+1]·w1 + h[3r+2]·w2) &gt;&gt; 12. The routine overwrites V0, V1, T0, A3,
        /// LO and HI, and on return V0 holds the third result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018DD4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            {
                var mem = (RecompOne.Runtime.Memory.PSMemory)m;
                // The halfword is sign-extended, so 0xF000 becomes -4096 rather than 61440.
                // Offsets 0, 2 and 4 form the first row.
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 0), c.V1);
                }
                // The A0 words are fetched from memory again for every row rather than kept in
                // registers. If A2 overlaps A0, a result stored for an earlier row therefore feeds
                // the later rows.
                c.V0 = mem.ReadU32(c.A0 + 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 0), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    // Both operands are sign-extended to 64 bits before multiplying. The unsigned
                    // 64-bit product then has the same bits as the signed product. Example: -2 × 3
                    // gives 0xFFFFFFFFFFFFFFFA, so LO becomes 0xFFFFFFFA and HI becomes
                    // 0xFFFFFFFF.
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    // HI is never read in this routine; only LO feeds the sums. Any product that
                    // does not fit in 32 bits loses its upper half here.
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                // The next row element is loaded into V1 before the previous product leaves LO. V1
                // is free again because its old value is already consumed by the multiply.
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 2), c.V1);
                }
                // T0 keeps the first product of the row. The next multiply will overwrite LO, so
                // the value must be moved out before then.
                c.T0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                }
                c.V0 = mem.ReadU32(c.A0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 4), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 4), c.V1);
                }
                // A3 keeps the second product, so T0 and A3 together hold two terms while LO
                // receives the third.
                c.A3 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
                }
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 8), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                {
                    // The uint addition wraps modulo 2^32 with no exception. The sum can therefore
                    // wrap around without any signal when the products are large.
                    uint _add_lhs = c.T0;
                    uint _add_rhs = c.A3;
                    c.V0 = (uint)(_add_lhs + _add_rhs);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 7, c.V0, _add_lhs, _add_rhs);
                    }
                }
                // The third product is only moved out of LO now, after the first two terms are
                // summed. This is the last use of LO for the row.
                c.V1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                {
                    uint _add_lhs = c.V0;
                    uint _add_rhs = c.V1;
                    c.V0 = (uint)(_add_lhs + _add_rhs);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _add_lhs, _add_rhs);
                    }
                }
                {
                    uint _sra_value = c.V0;
                    // This is an arithmetic shift, so it divides by 4096 rounding toward negative
                    // infinity. Example: row (2048, 2048, 0) with words (10, 20, 30) gives 20480 +
                    // 40960 + 0 = 61440, and 61440 >> 12 = 15. A sum of -4095 gives -1, not 0.
                    c.V0 = unchecked((uint)((int)c.V0 >> 12));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, _sra_value);
                    }
                }
                // The first result goes to A2 + 0. This store happens before the second row reads
                // the A0 words again.
                mem.WriteU32(c.A2 + 0, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A2 + 0), c.V0);
                }
                // The second row uses halfwords at offsets 6, 8 and 10 with the same three A0
                // words. The steps and register use repeat the first row exactly.
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 6), c.V1);
                }
                c.V0 = mem.ReadU32(c.A0 + 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 0), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 8), c.V1);
                }
                c.T0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                }
                c.V0 = mem.ReadU32(c.A0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 4), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 10), c.V1);
                }
                c.A3 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
                }
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 8), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                {
                    uint _add_lhs = c.T0;
                    uint _add_rhs = c.A3;
                    c.V0 = (uint)(_add_lhs + _add_rhs);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 7, c.V0, _add_lhs, _add_rhs);
                    }
                }
                c.V1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                {
                    uint _add_lhs = c.V0;
                    uint _add_rhs = c.V1;
                    c.V0 = (uint)(_add_lhs + _add_rhs);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _add_lhs, _add_rhs);
                    }
                }
                {
                    uint _sra_value = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 12));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, _sra_value);
                    }
                }
                // The second result goes to A2 + 4. It is written before the third row re-reads
                // A0.
                mem.WriteU32(c.A2 + 4, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A2 + 4), c.V0);
                }
                // The third row uses halfwords at offsets 12, 14 and 16, the last of the nine
                // values at A1.
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 12), c.V1);
                }
                c.V0 = mem.ReadU32(c.A0 + 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 0), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 14);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 14), c.V1);
                }
                c.T0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                }
                c.V0 = mem.ReadU32(c.A0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 4), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                c.V1 = (uint)(int)(short)mem.ReadU16(c.A1 + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A1 + 16), c.V1);
                }
                c.A3 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
                }
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.A0 + 8), c.V0);
                }
                {
                    uint _mult_lhs = c.V1;
                    uint _mult_rhs = c.V0;
                    ulong _mult_product = (ulong)(long)(int)_mult_lhs * (ulong)(long)(int)_mult_rhs;
                    c.LO = unchecked((uint)_mult_product);
                    c.HI = unchecked((uint)(_mult_product >> 32));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, _mult_lhs, _mult_rhs, true);
                    }
                }
                {
                    uint _add_lhs = c.T0;
                    uint _add_rhs = c.A3;
                    c.V0 = (uint)(_add_lhs + _add_rhs);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 7, c.V0, _add_lhs, _add_rhs);
                    }
                }
                c.V1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                {
                    uint _add_lhs = c.V0;
                    uint _add_rhs = c.V1;
                    c.V0 = (uint)(_add_lhs + _add_rhs);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _add_lhs, _add_rhs);
                    }
                }
                {
                    uint _sra_value = c.V0;
                    // Same rounding as the other rows. Example: row (4096, 0, 0) with words (100,
                    // 200, 300) gives 409600 >> 12 = 100, so the first A0 word is copied
                    // unchanged.
                    c.V0 = unchecked((uint)((int)c.V0 >> 12));

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, _sra_value);
                    }
                }
                // The third result goes to A2 + 8. It also remains in V0 after the routine
                // returns.
                mem.WriteU32(c.A2 + 8, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.A2 + 8), c.V0);
                }
            }
        }
    }
}
