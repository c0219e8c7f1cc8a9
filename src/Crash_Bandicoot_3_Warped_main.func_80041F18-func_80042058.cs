/*
 * Fixed-point 3×3 matrix helpers that work through the GTE coprocessor on a shared CpuContext,
 * with nine 16-bit entries packed as halves of T0–T4 (T0 low, T0 high, T1 low and so on, T4 low)
 * and read row-major. func_80041F18 sends each column of that matrix through MvmvaOp as a vector
 * and repacks the three results in the same layout. It then falls into func_80041FBC, which writes
 * T0–T4 to GTE control registers 0–4. func_80041FC0 is the same store without register 0, and
 * func_80041FD8 uses it after rewriting rows two and three. func_80042058 loads two GP-relative
 * words into T5 and T6 and then continues in func_80042060.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Overwrites T0–T4 with the product of the matrix chosen by MvmvaOp's third argument (0)
        /// and the packed T0–T4 matrix, then stores it. T8, T9 and A0 are clobbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041F18(CpuContext c, IMemory m)
        {
            // Block 0 @ 0x80041F18
            c.A0 = 0xFFFF0000u;
            // PGXP calls only mirror the operation for precision tracking and change no CPU state.
            // Their small numbers are MIPS register indices: 4 is A0, 8–12 are T0–T4 and 24/25 are
            // T8/T9.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // The __v temporaries capture operands before the destination is written. Steps such
            // as T0 = T0 & 0xFFFF overwrite their own source, and PGXP needs the old value.
            var __v0_0 = c.T0;
            // First column: element 0 (T0 low) becomes X and element 3 (T1 high) becomes Y.
            c.T8 = (c.T0 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 8, 0xFFFF, c.T8, __v0_0); }
            var __v0_1 = c.T1;
            var __v1_0 = c.A0;
            c.T9 = (c.T1 & c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 9, 4, c.T9, __v0_1, __v1_0); }
            var __v0_2 = c.T8;
            var __v1_1 = c.T9;
            c.T8 = (c.T8 | c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, __v0_2, __v1_1); }
            // Block 1 @ 0x80041F3C
            Gte.Write(0, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(0, 24, c.T8); }
            // Block 2 @ 0x80041F40
            Gte.Write(1, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(1, 11, c.T3); }
            var __v0_3 = c.T0;
            // Second column: element 1 (T0 high) becomes X, element 4 (T2 low, moved up) becomes
            // Y, and element 7 (T3 high) becomes Z.
            c.T8 = (c.T0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(24, 8, 16, c.T8, __v0_3); }
            var __v0_4 = c.T2;
            c.T9 = (c.T2 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 10, 16, c.T9, __v0_4); }
            // Block 3 @ 0x80041F58
            Gte.MvmvaOp(12, false, 0, 0, 3);
            var __v0_5 = c.T8;
            var __v1_2 = c.T9;
            c.T8 = (c.T8 | c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, __v0_5, __v1_2); }
            var __v0_6 = c.T3;
            c.T9 = (c.T3 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(25, 11, 16, c.T9, __v0_6); }
            // Block 4 @ 0x80041F70
            Gte.Write(2, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(2, 24, c.T8); }
            Gte.Write(3, c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(3, 25, c.T9); }
            var __v0_7 = c.T1;
            // Third column: element 2 (T1 low) and element 5 (T2 high). Z is element 8 in T4,
            // written after the second product starts.
            c.T8 = (c.T1 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 9, 0xFFFF, c.T8, __v0_7); }
            var __v0_8 = c.T2;
            var __v1_3 = c.A0;
            c.T9 = (c.T2 & c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(25, 10, 4, c.T9, __v0_8, __v1_3); }
            var __v0_9 = c.T8;
            var __v1_4 = c.T9;
            c.T8 = (c.T8 | c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(24, 24, 25, c.T8, __v0_9, __v1_4); }
            // Block 5 @ 0x80041F94
            c.T0 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(8, 9, c.T0); }
            c.T1 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(9, 10, c.T1); }
            c.T3 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(11, 11, c.T3); }
            // Vector 1 was loaded before this call. Vector 2 is loaded right after it, ahead of
            // the third product.
            Gte.MvmvaOp(12, false, 0, 1, 3);
            Gte.Write(4, c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(4, 24, c.T8); }
            Gte.Write(5, c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.Mtc2(5, 12, c.T4); }
            var __v0_10 = c.T0;
            // IR1 is kept as T0's low half, IR2 is moved to T1's high half, and IR3 is kept as
            // T3's low half.
            c.T0 = (c.T0 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 8, 0xFFFF, c.T0, __v0_10); }
            var __v0_11 = c.T1;
            c.T1 = (c.T1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 9, 16, c.T1, __v0_11); }
            var __v0_12 = c.T3;
            c.T3 = (c.T3 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(11, 11, 0xFFFF, c.T3, __v0_12); }
            // Column-two results: IR1 goes to T0 high, IR2 to T2 low and IR3 to T3 high.
            c.T8 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(24, 9, c.T8); }
            c.T2 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(10, 10, c.T2); }
            c.T9 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(25, 11, c.T9); }
            Gte.MvmvaOp(12, false, 0, 2, 3);
            var __v0_13 = c.T8;
            c.T8 = (c.T8 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, __v0_13); }
            var __v0_14 = c.T0;
            var __v1_5 = c.T8;
            c.T0 = (c.T0 | c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 8, 24, c.T0, __v0_14, __v1_5); }
            var __v0_15 = c.T2;
            c.T2 = (c.T2 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(10, 10, 0xFFFF, c.T2, __v0_15); }
            var __v0_16 = c.T9;
            c.T9 = (c.T9 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 16, c.T9, __v0_16); }
            var __v0_17 = c.T3;
            var __v1_6 = c.T9;
            c.T3 = (c.T3 | c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(11, 11, 25, c.T3, __v0_17, __v1_6); }
            // Column-three results: IR1 goes to T1 low and IR2 to T2 high. IR3 stays whole in T4
            // as element 8.
            c.T8 = Gte.Read(9);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(24, 9, c.T8); }
            c.T9 = Gte.Read(10);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(25, 10, c.T9); }
            c.T4 = Gte.Read(11);
            if (Pgxp.CpuTracking) { PgxpCpu.Mfc2(12, 11, c.T4); }
            var __v0_18 = c.T8;
            // The mask clears any upper bits of the read value, so a negative result cannot
            // overwrite element 3 in T1's upper half.
            c.T8 = (c.T8 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(24, 24, 0xFFFF, c.T8, __v0_18); }
            var __v0_19 = c.T1;
            var __v1_7 = c.T8;
            c.T1 = (c.T1 | c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 24, c.T1, __v0_19, __v1_7); }
            var __v0_20 = c.T9;
            c.T9 = (c.T9 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 16, c.T9, __v0_20); }
            var __v0_21 = c.T2;
            var __v1_8 = c.T9;
            c.T2 = (c.T2 | c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 10, 25, c.T2, __v0_21, __v1_8); }
            // Block 6 @ 0x80041FBC
            func_80041FBC(c, m);
            return;
        }

        /// <summary>
        /// Copies T0–T4 unchanged into GTE control registers 0–4 and leaves CPU registers as they
        /// were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041FBC(CpuContext c, IMemory m)
        {
            // Block 0 @ 0x80041FBC
            Gte.WriteControl(0, c.T0);
            Gte.WriteControl(1, c.T1);
            Gte.WriteControl(2, c.T2);
            Gte.WriteControl(3, c.T3);
            Gte.WriteControl(4, c.T4);
            return;
        }

        /// <summary>
        /// Same store, but register 0 keeps its previous contents, so elements 0 and 1 there are
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041FC0(CpuContext c, IMemory m)
        {
            // Block 0 @ 0x80041FC0
            Gte.WriteControl(1, c.T1);
            Gte.WriteControl(2, c.T2);
            Gte.WriteControl(3, c.T3);
            Gte.WriteControl(4, c.T4);
            return;
        }

        /// <summary>
        /// Rewrites rows two and three of the packed matrix. Element 2 is kept, row two is scaled
        /// by 160/256 and negated, and row three is negated. The result is stored through
        /// func_80041FC0. T0 is never read, so elements 0 and 1 stay as they already are in control
        /// register 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041FD8(CpuContext c, IMemory m)
        {
            // Block 0 @ 0x80041FD8
            c.V0 = 0xA0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            var __v0_0 = c.T1;
            c.T8 = (uint)((int)c.T1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(24, 9, 16, c.T8, __v0_0); }
            // Block 1 @ 0x80041FDC
            var __v0_1 = c.V0;
            var __v1_0 = c.T8;
            // The signed 64-bit product is split into LO/HI like MIPS mult, and only LO is read
            // back. For 16-bit inputs it fits in 32 bits: 160 × 32767 = 5,242,720.
            var __i0_0 = (long)(int)__v0_1 * (long)(int)__v1_0;
            c.LO = (uint)__i0_0;
            c.HI = (uint)(__i0_0 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 24, c.HI, c.LO, __v0_1, __v1_0, true); }
            var __v0_2 = c.T2;
            c.T9 = (uint)((int)c.T2 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(25, 10, 16, c.T9, __v0_2); }
            var __v0_3 = c.T3;
            // A1 is element 7, sign-extended. A2 is element 6, moved to the top half.
            c.A1 = (uint)((int)c.T3 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 11, 16, c.A1, __v0_3); }
            var __v0_4 = c.T3;
            c.A2 = (c.T3 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 11, 16, c.A2, __v0_4); }
            var __v0_5 = 0u;
            var __v1_1 = c.T4;
            // Element 8 is negated across all 32 bits, and T4 is stored as it is.
            c.T4 = (0u - c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(12, 0, 12, c.T4, __v0_5, __v1_1); }
            // Block 2 @ 0x80042000
            c.T8 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(24, c.T8, c.LO); }
            var __v0_6 = c.T2;
            // Shifting left and then arithmetically right sign-extends element 4. For example,
            // 0xF000 becomes -4096.
            c.A0 = (c.T2 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 10, 16, c.A0, __v0_6); }
            // Block 3 @ 0x80042008
            var __v0_7 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, __v0_7); }
            var __v0_8 = c.V0;
            var __v1_2 = c.T9;
            var __i0_1 = (long)(int)__v0_8 * (long)(int)__v1_2;
            c.LO = (uint)__i0_1;
            c.HI = (uint)(__i0_1 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 25, c.HI, c.LO, __v0_8, __v1_2, true); }
            var __v0_9 = c.T1;
            // Keeps element 2. T1's upper half is rebuilt from scaled element 3.
            c.T1 = (c.T1 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(9, 9, 0xFFFF, c.T1, __v0_9); }
            // Block 4 @ 0x80042018
            var __v0_10 = c.T8;
            // The shift floors, then the value is negated. For element 3 = 4096: 655360 >> 8 =
            // 2560, giving -2560 (0xF600). For -1: -160 >> 8 = -1, which becomes 1.
            c.T8 = (uint)((int)c.T8 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(24, 24, 8, c.T8, __v0_10); }
            var __v0_11 = 0u;
            var __v1_3 = c.T8;
            c.T8 = (0u - c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(24, 0, 24, c.T8, __v0_11, __v1_3); }
            var __v0_12 = 0u;
            var __v1_4 = c.A1;
            c.A1 = (0u - c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, __v0_12, __v1_4); }
            var __v0_13 = 0u;
            var __v1_5 = c.A2;
            // Negating element 6 while it sits in the upper half equals shifting the negated
            // value, since -(x<<16) = (-x)<<16 modulo 2^32. The later logical shift returns it to
            // the low half.
            c.A2 = (0u - c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 6, c.A2, __v0_13, __v1_5); }
            c.T9 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(25, c.T9, c.LO); }
            // Block 5 @ 0x80042038
            var __v0_14 = c.T8;
            c.T8 = (c.T8 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(24, 24, 16, c.T8, __v0_14); }
            var __v0_15 = c.T1;
            var __v1_6 = c.T8;
            c.T1 = (c.T1 | c.T8);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(9, 9, 24, c.T1, __v0_15, __v1_6); }
            var __v0_16 = c.V0;
            var __v1_7 = c.A0;
            var __i0_2 = (long)(int)__v0_16 * (long)(int)__v1_7;
            c.LO = (uint)__i0_2;
            c.HI = (uint)(__i0_2 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 4, c.HI, c.LO, __v0_16, __v1_7, true); }
            var __v0_17 = c.T9;
            c.T9 = (uint)((int)c.T9 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(25, 25, 8, c.T9, __v0_17); }
            // Block 6 @ 0x8004204C
            var __v0_18 = 0u;
            var __v1_8 = c.T9;
            c.T9 = (0u - c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(25, 0, 25, c.T9, __v0_18, __v1_8); }
            var __v0_19 = c.T9;
            c.T9 = (c.T9 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(25, 25, 16, c.T9, __v0_19); }
            var __v0_20 = c.A1;
            c.A1 = (c.A1 << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, __v0_20); }
            var __v0_21 = c.A2;
            c.A2 = (c.A2 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 16, c.A2, __v0_21); }
            var __v0_22 = c.A2;
            var __v1_9 = c.A1;
            // T3 packs -element 6 low and -element 7 high.
            c.T3 = (c.A2 | c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(11, 6, 5, c.T3, __v0_22, __v1_9); }
            // Block 7 @ 0x8004206C
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
            // Block 8 @ 0x80042070
            var __v0_23 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, __v0_23); }
            var __v0_24 = 0u;
            var __v1_10 = c.A0;
            c.A0 = (0u - c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, __v0_24, __v1_10); }
            var __v0_25 = c.A0;
            // The mask stops the negated scaled element 4 from filling element 5's half with sign
            // bits.
            c.A0 = (c.A0 & 0xFFFFu);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, __v0_25); }
            var __v0_26 = c.A0;
            var __v1_11 = c.T9;
            c.T2 = (c.A0 | c.T9);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(10, 4, 25, c.T2, __v0_26, __v1_11); }
            // Block 9 @ 0x8004208C
            func_80041FC0(c, m);
            return;
        }

        /// <summary>
        /// Loads the words at GP+96 and GP+100 into T5 and T6 and continues in func_80042060. The
        /// cast throws InvalidCastException unless m is a PSMemory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042058(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Block 0 @ 0x80042058
            c.T5 = mem.ReadU32(c.GP + 96);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.GP + 96, c.T5); }
            c.T6 = mem.ReadU32(c.GP + 100);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.GP + 100, c.T6); }
            // Block 1 @ 0x80042060
            func_80042060(c, m);
            return;
        }
    }
}
