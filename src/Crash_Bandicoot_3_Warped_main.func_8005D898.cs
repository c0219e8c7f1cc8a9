/*
 * Interpolates a value from two packed coordinates in T8 and T9 by splitting a unit square along
 * its anti-diagonal. Each coordinate, after an arithmetic shift right by 8, yields an integer part
 * (bits 10 and up) and a 10-bit fraction, where 1024 means one whole step. The sum of the two
 * fractions picks one of two triangles, and with it which three index pairs go into T8/T9, A0/A1
 * and A2/A3 before func_80044F74 is called. S5 ends as S0 plus the differences S1−S0 and S2−S0,
 * each scaled by a fraction weight. RA is held at V1+100 across the call and reloaded before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005D898(CpuContext c, IMemory m)
        {
            // The cast assumes m is a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            var mem = (PSMemory)m;
            // RA must be stored before it is overwritten with the call-site constant, and it is
            // read back from the same slot once the call is done.
            mem.WriteU32(c.V1 + 100u, c.RA);
            // Every Pgxp call only runs when CPU tracking is on, and it mirrors the operation just
            // above using MIPS register numbers (31 = RA, 24 = T8, 25 = T9). It is not given c, so
            // it cannot alter these registers.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.V1 + 100u, c.RA);;
            uint _tmp0 = c.T8;
            // An arithmetic shift keeps the sign of a negative coordinate.
            c.T8 = (uint)((int)c.T8 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 8, c.T8, _tmp0);

            uint _tmp1 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 8, c.T9, _tmp1);

            uint _tmp2 = c.T8;
            // Low 10 bits give the fraction, 0..1023.
            c.T5 = c.T8 & 1023u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(13, 24, (ushort)(uint)1023, c.T5, _tmp2);

            uint _tmp3 = c.T9;
            c.T6 = c.T9 & 1023u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(14, 25, (ushort)(uint)1023, c.T6, _tmp3);

            uint _tmp4 = c.T8;
            // This shift is logical, so a negative T8 gives a large unsigned integer part rather
            // than a negative one.
            c.T0 = c.T8 >> 10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 24, 10, c.T0, _tmp4);

            uint _tmp5 = c.T9;
            c.T1 = c.T9 >> 10;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(9, 25, 10, c.T1, _tmp5);

            uint _tmp6 = c.T5;
            uint _tmp7 = c.T6;
            c.T8 = _tmp6 + _tmp7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 13, 14, c.T8, _tmp6, _tmp7);

            uint _tmp8 = c.T8;
            // With fractions 704 and 276 the result is 980 − 1024 = −44, which takes the else
            // branch. With 704 and 500 it is 180, which falls through.
            c.T8 = c.T8 - unchecked((uint)(short)(ushort)1024);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, unchecked((short)(ushort)(short)-1024), c.T8, _tmp8);

            // The test is whether the fractions sum to at least 1024, meaning the point lies on or
            // past the diagonal.
            if ((int)c.T8 >= 0)
            {
                uint _tmp9 = c.T1;
                // Shifting the T1 index left by 8 makes adding 256 one step in T1, while a step in
                // T0 is +1.
                c.T1 = c.T1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, _tmp9);

            }
            else
            {
                uint _tmp10 = c.T1;
                c.T1 = c.T1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 8, c.T1, _tmp10);

                // This triangle uses the pairs (T0,T1), (T0+1,T1) and (T0,T1+256), with the first
                // pair going in T8/T9.
                c.T8 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(24, 8, c.T8);

                c.T9 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(25, 9, c.T9);

                uint _tmp11 = c.T0;
                c.A0 = c.T0 + unchecked((uint)(short)(ushort)1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, unchecked((short)(ushort)(short)1), c.A0, _tmp11);

                c.A1 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, c.A1);

                c.A2 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 8, c.A2);

                uint _tmp12 = c.T1;
                c.A3 = c.T1 + unchecked((uint)(short)(ushort)256);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 9, unchecked((short)(ushort)(short)256), c.A3, _tmp12);

                // RA is set to the fixed return address of this call site before the call.
                c.RA = 2147866848u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                func_80044F74(c, m);
                uint _tmp13 = c.S1;
                uint _tmp14 = c.S0;
                // S1 and S2 are measured relative to S0, whatever values the callee leaves in
                // these registers.
                c.A2 = _tmp13 - _tmp14;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 17, 16, c.A2, _tmp13, _tmp14);

                uint _tmp15 = c.S2;
                uint _tmp16 = c.S0;
                c.A3 = _tmp15 - _tmp16;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 18, 16, c.A3, _tmp15, _tmp16);

                uint _tmp17 = c.A2;
                uint _tmp18 = c.T5;
                // The product is signed 64-bit, but only LO is used, so a product wider than 32
                // bits is cut to its low half. Example: 200 × 704 = 140800, and >> 10 gives 137.
                long _prod0 = (long)(int)_tmp17 * (long)(int)_tmp18;
                c.LO = unchecked((uint)_prod0);
                c.HI = unchecked((uint)(_prod0 >> 32));
                if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 13, c.HI, c.LO, _tmp17, _tmp18, true);
                c.T8 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);

                uint _tmp19 = c.T8;
                c.T8 = (uint)((int)c.T8 >> 10);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 10, c.T8, _tmp19);

                uint _tmp20 = c.T8;
                uint _tmp21 = c.S0;
                c.T8 = _tmp20 + _tmp21;
                if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 16, c.T8, _tmp20, _tmp21);

                uint _tmp22 = c.A3;
                uint _tmp23 = c.T6;
                long _prod1 = (long)(int)_tmp22 * (long)(int)_tmp23;
                c.LO = unchecked((uint)_prod1);
                c.HI = unchecked((uint)(_prod1 >> 32));
                if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 14, c.HI, c.LO, _tmp22, _tmp23, true);
                // Reading RA here, between the multiply and mflo, does not affect LO.
                c.RA = mem.ReadU32(c.V1 + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100u, c.RA);;
                c.T9 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);

                uint _tmp24 = c.T9;
                c.T9 = (uint)((int)c.T9 >> 10);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 10, c.T9, _tmp24);

                uint _tmp25 = c.T8;
                uint _tmp26 = c.T9;
                c.S5 = _tmp25 + _tmp26;
                if (Pgxp.CpuTracking) PgxpCpu.Add(21, 24, 25, c.S5, _tmp25, _tmp26);

                return;
            }
            // At or past the diagonal the pairs are (T0+1,T1+256), (T0,T1+256) and (T0+1,T1).
            uint _tmp27 = c.T0;
            c.T8 = c.T0 + unchecked((uint)(short)(ushort)1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 8, unchecked((short)(ushort)(short)1), c.T8, _tmp27);

            uint _tmp28 = c.T1;
            c.T9 = c.T1 + unchecked((uint)(short)(ushort)256);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 9, unchecked((short)(ushort)(short)256), c.T9, _tmp28);

            c.A0 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);

            uint _tmp29 = c.T1;
            c.A1 = c.T1 + unchecked((uint)(short)(ushort)256);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 9, unchecked((short)(ushort)(short)256), c.A1, _tmp29);

            uint _tmp30 = c.T0;
            c.A2 = c.T0 + unchecked((uint)(short)(ushort)1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 8, unchecked((short)(ushort)(short)1), c.A2, _tmp30);

            c.A3 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 9, c.A3);

            c.RA = 2147866924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_80044F74(c, m);
            uint _tmp31 = c.S1;
            uint _tmp32 = c.S0;
            c.A2 = _tmp31 - _tmp32;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 17, 16, c.A2, _tmp31, _tmp32);

            uint _tmp33 = c.S2;
            uint _tmp34 = c.S0;
            c.A3 = _tmp33 - _tmp34;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 18, 16, c.A3, _tmp33, _tmp34);

            // The weights become 1024 minus each fraction, measured from the far corner. Fraction
            // 704 turns into weight 320.
            c.T8 = 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(24, c.T8);

            uint _tmp35 = c.T8;
            uint _tmp36 = c.T5;
            c.T5 = _tmp35 - _tmp36;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(13, 24, 13, c.T5, _tmp35, _tmp36);

            uint _tmp37 = c.T8;
            uint _tmp38 = c.T6;
            c.T6 = _tmp37 - _tmp38;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 24, 14, c.T6, _tmp37, _tmp38);

            uint _tmp39 = c.A2;
            uint _tmp40 = c.T5;
            long _prod2 = (long)(int)_tmp39 * (long)(int)_tmp40;
            c.LO = unchecked((uint)_prod2);
            c.HI = unchecked((uint)(_prod2 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 13, c.HI, c.LO, _tmp39, _tmp40, true);
            c.T8 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(24, c.T8, c.LO);

            uint _tmp41 = c.T8;
            c.T8 = (uint)((int)c.T8 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(24, 24, 10, c.T8, _tmp41);

            uint _tmp42 = c.T8;
            uint _tmp43 = c.S0;
            c.T8 = _tmp42 + _tmp43;
            if (Pgxp.CpuTracking) PgxpCpu.Add(24, 24, 16, c.T8, _tmp42, _tmp43);

            uint _tmp44 = c.A3;
            uint _tmp45 = c.T6;
            long _prod3 = (long)(int)_tmp44 * (long)(int)_tmp45;
            c.LO = unchecked((uint)_prod3);
            c.HI = unchecked((uint)(_prod3 >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 14, c.HI, c.LO, _tmp44, _tmp45, true);
            c.RA = mem.ReadU32(c.V1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.V1 + 100u, c.RA);;
            c.T9 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(25, c.T9, c.LO);

            uint _tmp46 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(25, 25, 10, c.T9, _tmp46);

            uint _tmp47 = c.T8;
            uint _tmp48 = c.T9;
            // S5 = S0 + (A2·T5 >> 10) + (A3·T6 >> 10). Each shifted term rounds toward negative
            // infinity.
            c.S5 = _tmp47 + _tmp48;
            if (Pgxp.CpuTracking) PgxpCpu.Add(21, 24, 25, c.S5, _tmp47, _tmp48);

        }
    }
}
