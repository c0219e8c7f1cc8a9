/*
 * Computes a 16-bit scale factor in V0 from two register pairs, A0/A1 and A2/A3. Each pair is
 * masked to 16 bits and combined as x*128+y, and the first result is subtracted from the second.
 * The magnitude of that difference is split into a count of 1536-unit blocks and a remainder. The
 * count shifts a base of 4096, left for a non-negative difference and right for a negative one,
 * after rounding the negative case up to the next block. The remainder then scales that base by
 * 4155/4096 once per whole 32 units and interpolates linearly across the last 0–31 units. One
 * stack word serves as scratch, and the result is clamped to at most 16383.
 */
namespace Recompiled {
    public static partial class Crash_Bandicoot_3_Warped_main {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _spu_note2pitch_main(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory; ps is used for the
            // scratch stack word, while m itself goes to Interrupts.Poll.
            RecompOne.Runtime.Memory.PSMemory ps = (RecompOne.Runtime.Memory.PSMemory)m;
            uint tmp_2 = c.SP;
            // Reserves an 8-byte frame whose word at SP is scratch until SP is restored at the
            // end. Each trailing block reports the same step to PGXP with MIPS register numbers
            // (29 = SP, 4–7 = A0–A3, 2–3 = V0–V1, 8–9 = T0–T1) and never changes the result.
            c.SP = c.SP - 8u; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-8), c.SP, tmp_2); }
            tmp_2 = c.A0;
            c.A0  = c.A0 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, tmp_2); }
            tmp_2 = c.A0;
            // Shifting by 7 multiplies by 128, so after adding A1 the first pair becomes x*128+y;
            // for example, 60 and 0 give 7680.
            c.A0  = (uint)(c.A0 << 7); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 7, c.A0, tmp_2); }
            tmp_2 = c.A1;
            c.A1  = c.A1 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, tmp_2); }
            { uint _a = c.A0; uint _b = c.A1; c.A0 = _a + _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 5, c.A0, _a, _b); }}
            tmp_2 = c.A2;
            // The second pair is packed the same way, and the subtraction that follows leaves A2
            // as second minus first, a signed value.
            c.A2  = c.A2 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 6, (ushort)65535, c.A2, tmp_2); }
            tmp_2 = c.A2;
            c.A2  = (uint)(c.A2 << 7); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 7, c.A2, tmp_2); }
            tmp_2 = c.A3;
            c.A3  = c.A3 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, (ushort)65535, c.A3, tmp_2); }
            { uint _a = c.A2; uint _b = c.A3; c.A2 = _a + _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 7, c.A2, _a, _b); }}
            { uint _a = c.A2; uint _b = c.A0; c.A2 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 4, c.A2, _a, _b); }}
            // A1 becomes the absolute value of the difference, while A2 keeps its sign for the
            // branch further down.
            if ((int)c.A2 >= 0) {
                c.A1  = c.A2; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 6, c.A1); }
            } else {
                c.A1  = c.A2; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 6, c.A1); }
                { uint _a = 0; uint _b = c.A2; c.A1 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 6, c.A1, _a, _b); }}
            }
            // The upper and lower halves form 0x2AAAAAAB, and taking the high word of the product
            // then shifting it right by 8 divides A1 by 1536. For example, 3072 gives HI = 512,
            // and 512 >> 8 = 2.
            c.V0  = 715784192; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            tmp_2 = c.V0;
            c.V0  = c.V0 | 43691; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, tmp_2); }
            { uint _a = c.A1; uint _b = c.V0; long _p = (long)(int)_a * (long)(int)_b; c.LO = (uint)_p; c.HI = (uint)((ulong)_p >> 32); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true); }}
            { uint _val = c.A1; c.V0 = (uint)((int) _val >> (31 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 5, 31, c.V0, _val); }}
            // V0 holds A1's sign word (0 when A1 is non-negative), and subtracting it makes the
            // reciprocal division truncate toward zero as a signed divide would.
            c.T1  = c.HI; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, c.T1, c.HI); }
            { uint _val = c.T1; c.V1 = (uint)((int) _val >> (8 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 9, 8, c.V1, _val); }}
            { uint _a = c.V1; uint _b = c.V0; c.V1 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, _a, _b); }}
            // A0 holds the quotient q, and the doubling, addition and shift by 9 compute q*3*512 =
            // q*1536, the part of A1 covered by whole blocks.
            c.A0  = c.V1; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0); }
            { uint _val = c.A0; c.V0 = (uint)(_val << (1 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _val); }}
            { uint _a = c.V0; uint _b = c.A0; c.V0 = _a + _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _a, _b); }}
            { uint _val = c.V0; c.V0 = (uint)(_val << (9 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 9, c.V0, _val); }}
            // For a negative difference, V1 is the remainder after whole blocks. A nonzero
            // remainder bumps the count by one and turns V1 into 1536 minus the remainder, so the
            // later steps always scale upward from a smaller base. For example, a difference of
            // -100 gives q = 1, V1 = 1436 and a base of 2048.
            if ((int)c.A2 < 0) {
                { uint _a = c.A1; uint _b = c.V0; c.V1 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 5, 2, c.V1, _a, _b); }}
                // An exact multiple leaves V1 at 0 and keeps the count unchanged.
                if (c.V1 == 0) {
                    c.V0  = 1536; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0  = 1536; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    { uint _a0 = c.A0; uint _b0 = 1; c.A0 = (_a0 + _b0); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, _a0); }}
                    { uint _a0 = c.V0; uint _b0 = c.V1; c.V1 = (_a0 - _b0); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, _a0, _b0); }}
                }
                // The arithmetic right shift divides 4096 by 2 once per block, for example 4096 >>
                // 1 = 2048.
                c.V0  = 4096; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                { uint _val = c.V0; uint _a1 = c.A0; c.V0 = (uint)((int) _val >> (int)(_a1 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, (int)_a1 & 31, c.V0, _val); }}
            } else {
                { uint _a0 = c.A1; uint _b0 = c.V0; c.V1 = (_a0 - _b0); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 5, 2, c.V1, _a0, _b0); }}
                // For a non-negative difference the base is 4096 shifted left by the block count.
                // For example, 3136 = 2*1536+64 gives a base of 16384 with V1 = 64.
                c.V0  = 4096; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                { uint _val = c.V0; uint _a1 = c.A0; c.V0 = _val << (int)(_a1 & 31); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)_a1 & 31, c.V0, _val); }}
            }
            tmp_2 = c.V0;
            // A2 is the base masked to 16 bits, and every product from here on multiplies this
            // value.
            c.A2  = c.V0 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(6, 2, (ushort)65535, c.A2, tmp_2); }
            // 4155 is the per-step factor in 12-bit fixed point (4155/4096). LO starts as
            // base*4155, the product for one step. A3 = base*4096 is the product for zero steps.
            // A1 is the loop counter.
            c.A0  = 4155; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            { uint _a = c.A2; uint _b = c.A0; long _p = (long)(int)_a * (long)(int)_b; c.LO = (uint)_p; c.HI = (uint)((ulong)_p >> 32); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 4, c.HI, c.LO, _a, _b, true); }}
            { uint _val = c.A2; c.A3 = (uint)(_val << (12 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 6, 12, c.A3, _val); }}
            c.A1  = 0; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1); }
            // V0 becomes the absolute value of the adjusted remainder before it is split.
            if ((int)c.V1 >= 0) {
                c.V0  = c.V1; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0); }
            } else {
                c.V0  = c.V1; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0); }
                { uint _a = 0; uint _b = c.V0; c.V0 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, _a, _b); }}
            }
            { uint _val = c.V0; c.V1 = (uint)(_val >> (5 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 5, c.V1, _val); }}
            // V1 gets the whole 32-unit steps and T0 the leftover 0–31. For example, 64 gives 2
            // and 0, and 100 gives 3 and 4.
            tmp_2 = c.V0;
            c.T0  = c.V0 & 0x1fu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(8, 2, (ushort)31, c.T0, tmp_2); }
            // T1 holds base*4155, the product one step above A3.
            c.T1  = c.LO; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO); }
            // With zero whole steps, the scratch word receives base*4155 and interpolation runs
            // between base*4096 and it.
            if (c.V1 == 0) {
                ps.WriteU32(c.SP, c.T1); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP, c.T1); }
            } else {
                ps.WriteU32(c.SP, c.T1); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP, c.T1); }
                { uint _a = c.A2; uint _b = c.A0; long _p = (long)(int)_a * (long)(int)_b; c.LO = (uint)_p; c.HI = (uint)((ulong)_p >> 32); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 4, c.HI, c.LO, _a, _b, true); }}
                // Each pass computes 4155*A0 with shifts (65*A0, then 1040*A0, then 1039*A0, then
                // 4156*A0, minus A0) and shifts the result right by 12 to raise the Q12 factor one
                // step. The loop runs V1 passes, which is at least one here. For V1 = 2, A0 goes
                // 4155, then 4214, then 4274, and the bounds end as base*4214 and base*4274.
                while (true) {
                    // Interrupts are polled at the top of every pass.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    { uint _val = c.A0; c.V0 = (uint)(_val << (6 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 6, c.V0, _val); }}
                    { uint _a = c.V0; uint _b = c.A0; c.V0 = _a + _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _a, _b); }}
                    { uint _val = c.V0; c.V0 = (uint)(_val << (4 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, _val); }}
                    { uint _a = c.V0; uint _b = c.A0; c.V0 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, c.V0, _a, _b); }}
                    { uint _val = c.V0; c.V0 = (uint)(_val << (2 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _val); }}
                    // A3 takes the previous product, the lower bound, before LO is replaced by the
                    // next, higher one.
                    c.A3  = c.LO; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO); }
                    { uint _a = c.V0; uint _b = c.A0; c.A0 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 2, 4, c.A0, _a, _b); }}
                    { uint _val = c.A0; c.A0 = (uint)(_val >> (12 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(4, 4, 12, c.A0, _val); }}
                    { uint _a = c.A2; uint _b = c.A0; long _p = (long)(int)_a * (long)(int)_b; c.LO = (uint)_p; c.HI = (uint)((ulong)_p >> 32); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 4, c.HI, c.LO, _a, _b, true); }}
                    { uint _val = c.A1; c.A1 = _val + 1; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, _val); }}
                    { uint _a0 = c.A1; uint _b0 = c.V1; c.V0 = ((int)_a0 < (int)_b0) ? 1u : 0u; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, _a0, _b0); }}
                    // T1 is the new upper product, and the loop ends once the counter reaches V1
                    // (signed compare).
                    c.T1  = c.LO; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO); }
                    if (c.V0 == 0) {
                        break;
                    }
                    // Storing on each continuing pass, and again after the break, leaves the
                    // scratch word holding the upper product on every exit path.
                    ps.WriteU32(c.SP, c.T1); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP, c.T1); }
                }
                ps.WriteU32(c.SP, c.T1); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP, c.T1); }
            }
            // Loads the upper bound and computes lower + ((upper - lower) >> 5) * T0, then drops
            // the 12 fraction bits. With a zero difference this is 4096*4096 >> 12 = 4096.
            c.T1  = ps.ReadU32(c.SP); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.SP, c.T1); }
            { uint _a = c.T1; uint _b = c.A3; c.V0 = _a - _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 9, 7, c.V0, _a, _b); }}
            { uint _val = c.V0; c.V0 = (uint)(_val >> (5 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 5, c.V0, _val); }}
            { uint _a = c.V0; uint _b = c.T0; long _p = (long)(int)_a * (long)(int)_b; c.LO = (uint)_p; c.HI = (uint)((ulong)_p >> 32); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 8, c.HI, c.LO, _a, _b, true); }}
            // T1 is the interpolation offset, and adding it to A3 gives the Q12 result that is
            // shifted down into V1.
            c.T1  = c.LO; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO); }
            { uint _a = c.A3; uint _b = c.T1; c.V0 = _a + _b; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 9, c.V0, _a, _b); }}
            { uint _val = c.V0; c.V1 = (uint)(_val >> (12 & 31)); { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 12, c.V1, _val); }}
            { uint _val = c.V1; c.V0 = ((_val < 16384u)) ? 1u : 0u; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)16384, c.V0, _val); }}
            // Values below 16384 pass through unchanged. For example, a difference of 3136 yields
            // 16384*4214 >> 12 = 16856, which is clamped.
            if (c.V0 != 0) {
                tmp_2 = c.V1;
                c.V0  = c.V1 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, tmp_2); }
            } else {
                tmp_2 = c.V1;
                c.V0  = c.V1 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, tmp_2); }
                // The clamp value overwrites the masked result assigned just before.
                c.V1  = 16383; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
                tmp_2 = c.V1;
                c.V0  = c.V1 & 0xFFFFu; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, tmp_2); }
            }
            tmp_2 = c.SP;
            // Releasing the frame must come after the scratch word is read back, because the word
            // lies at the reserved SP.
            c.SP  = c.SP + 8; { if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)8, c.SP, tmp_2); }
        }
    }
}
