/*
 * Emulated CPU routines that share one structure, addressed by V1, and branch on the sign of T9 or
 * of T9 XOR the word at V1+296. On one path the three registers T5, T6 and T7 are left alone. On
 * the other they are changed: either shifted right by the word at V1+296 and masked with the word
 * at V1+300, or scaled per byte to about three quarters, after which GTE registers 12 to 14 get 3
 * added to their low halves. Most paths end by dispatching to the address in S3. func_800409B4 and
 * func_800409C8 can return without dispatching. When Pgxp.CpuTracking is on, every register change
 * is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        /// <summary>
        /// Entry that loads A0 first and then runs the same body as func_8004098C, which begins one
        /// instruction later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040988(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory instance; any other IMemory throws
            // InvalidCastException here.
            var ps = (PSMemory)m;

            // A0 is loaded before the branch, so it holds the word at V1+296 on both paths,
            // although only the non-negative path uses it, as a shift count.
            c.A0 = ps.ReadU32(c.V1 + 296u);
            if (Pgxp.CpuTracking)
            {
                // PgxpCpu calls take standard MIPS register numbers: 4 is A0, 13 to 15 are T5 to
                // T7, 24 is T8 and 25 is T9.
                PgxpCpu.Lw(4, c.V1 + 296u, c.A0);
            }

            // Only the sign bit of T9 matters. Negative values skip every change to T5, T6 and T7.
            if ((int)(c.T9) < 0)
            {
                // Both arms load T8 from V1+300 the same way, so T8 holds that word whichever way
                // the branch goes.
                c.T8 = ps.ReadU32(c.V1 + 300u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(24, c.V1 + 300u, c.T8);
                }
            }
            else
            {
                c.T8 = ps.ReadU32(c.V1 + 300u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(24, c.V1 + 300u, c.T8);
                }

                // The source values are copied before the register is overwritten, because source
                // and destination are the same register and PGXP needs the value from before the
                // operation.
                var _pgxp_tmp_1 = c.A0;
                var _pgxp_tmp_2 = c.T5;
                // The shift is logical, since T5 is unsigned, and the count keeps only its low 5
                // bits. For example, A0 = 35 gives a shift of 3, turning T5 = 0x80 into 0x10.
                c.T5 = _pgxp_tmp_2 >> ((int)_pgxp_tmp_1 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(13, 13, (int)_pgxp_tmp_1 & 31, c.T5, _pgxp_tmp_2);
                }

                var _pgxp_tmp_3 = c.A0;
                var _pgxp_tmp_4 = c.T6;
                c.T6 = _pgxp_tmp_4 >> ((int)_pgxp_tmp_3 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(14, 14, (int)_pgxp_tmp_3 & 31, c.T6, _pgxp_tmp_4);
                }

                var _pgxp_tmp_5 = c.A0;
                var _pgxp_tmp_6 = c.T7;
                c.T7 = _pgxp_tmp_6 >> ((int)_pgxp_tmp_5 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(15, 15, (int)_pgxp_tmp_5 & 31, c.T7, _pgxp_tmp_6);
                }

                var _pgxp_tmp_7 = c.T5;
                var _pgxp_tmp_8 = c.T8;
                // Each shifted register is then ANDed with the V1+300 word held in T8. The shift
                // runs first, so the mask applies to the already shifted value.
                c.T5 = (uint)(_pgxp_tmp_7 & _pgxp_tmp_8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(13, 13, 24, c.T5, _pgxp_tmp_7, _pgxp_tmp_8);
                }

                var _pgxp_tmp_9 = c.T6;
                var _pgxp_tmp_10 = c.T8;
                c.T6 = (uint)(_pgxp_tmp_9 & _pgxp_tmp_10);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(14, 14, 24, c.T6, _pgxp_tmp_9, _pgxp_tmp_10);
                }

                var _pgxp_tmp_11 = c.T7;
                var _pgxp_tmp_12 = c.T8;
                c.T7 = (uint)(_pgxp_tmp_11 & _pgxp_tmp_12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(15, 15, 24, c.T7, _pgxp_tmp_11, _pgxp_tmp_12);
                }
            }

            // Control passes to whatever code address S3 holds, after both arms have run.
            Dispatcher.Call(c, m, c.S3);
        }

        /// <summary>
        /// Body shared with func_80040988 but without the A0 load, so the caller must already have
        /// set A0 to the shift count and T9 to the value to test. func_800409B4 enters here with
        /// both freshly loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004098C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            // Tests T9 as the caller left it. When reached from func_800409B4, that is the word
            // just read from V1+108.
            if ((int)(c.T9) < 0)
            {
                c.T8 = ps.ReadU32(c.V1 + 300u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(24, c.V1 + 300u, c.T8);
                }
            }
            else
            {
                c.T8 = ps.ReadU32(c.V1 + 300u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(24, c.V1 + 300u, c.T8);
                }

                var _pgxp_tmp_1 = c.A0;
                var _pgxp_tmp_2 = c.T5;
                c.T5 = _pgxp_tmp_2 >> ((int)_pgxp_tmp_1 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(13, 13, (int)_pgxp_tmp_1 & 31, c.T5, _pgxp_tmp_2);
                }

                var _pgxp_tmp_3 = c.A0;
                var _pgxp_tmp_4 = c.T6;
                c.T6 = _pgxp_tmp_4 >> ((int)_pgxp_tmp_3 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(14, 14, (int)_pgxp_tmp_3 & 31, c.T6, _pgxp_tmp_4);
                }

                var _pgxp_tmp_5 = c.A0;
                var _pgxp_tmp_6 = c.T7;
                c.T7 = _pgxp_tmp_6 >> ((int)_pgxp_tmp_5 & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(15, 15, (int)_pgxp_tmp_5 & 31, c.T7, _pgxp_tmp_6);
                }

                var _pgxp_tmp_7 = c.T5;
                var _pgxp_tmp_8 = c.T8;
                c.T5 = (uint)(_pgxp_tmp_7 & _pgxp_tmp_8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(13, 13, 24, c.T5, _pgxp_tmp_7, _pgxp_tmp_8);
                }

                var _pgxp_tmp_9 = c.T6;
                var _pgxp_tmp_10 = c.T8;
                c.T6 = (uint)(_pgxp_tmp_9 & _pgxp_tmp_10);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(14, 14, 24, c.T6, _pgxp_tmp_9, _pgxp_tmp_10);
                }

                var _pgxp_tmp_11 = c.T7;
                var _pgxp_tmp_12 = c.T8;
                c.T7 = (uint)(_pgxp_tmp_11 & _pgxp_tmp_12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(15, 15, 24, c.T7, _pgxp_tmp_11, _pgxp_tmp_12);
                }
            }

            // Every path through this method ends at this dispatch to S3.
            Dispatcher.Call(c, m, c.S3);
        }

        /// <summary>
        /// Only forwards to S3. func_800409C8 reaches it when its XOR result is non-negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800409AC(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, c.S3);
        }

        /// <summary>
        /// Loads A0 and then T9 from the structure, and decides from the value T9 held on entry
        /// whether to go on into func_8004098C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800409B4(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            c.A0 = ps.ReadU32(c.V1 + 296u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V1 + 296u, c.A0);
            }

            // The test reads T9 before it is reloaded. Both arms then load the same V1+108 word,
            // so the reload happens however the test comes out.
            if ((int)(c.T9) >= 0)
            {
                c.T9 = ps.ReadU32(c.V1 + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(25, c.V1 + 108u, c.T9);
                }
                // This path leaves T5, T6 and T7 untouched and does not dispatch to S3.
                return;
            }

            c.T9 = ps.ReadU32(c.V1 + 108u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(25, c.V1 + 108u, c.T9);
            }

            // Continues with A0 and the new T9 already set. func_8004098C then makes its own sign
            // test on the reloaded T9, which can differ from the test above.
            func_8004098C(c, m);
        }

        /// <summary>
        /// Dispatches to S3 only when T9 and the word at V1+296 have the same top bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800409C8(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            c.A0 = ps.ReadU32(c.V1 + 296u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V1 + 296u, c.A0);
            }

            var _pgxp_tmp_6 = c.T9;
            var _pgxp_tmp_7 = c.A0;
            // The XOR's sign bit is set exactly when the top bits of T9 and A0 differ. For
            // example, T9 = 0x80000000 and A0 = 1 give 0x80000001, which is negative. T9 keeps the
            // XOR result afterwards.
            c.T9 = (uint)(_pgxp_tmp_6 ^ _pgxp_tmp_7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(25, 25, 4, c.T9, _pgxp_tmp_6, _pgxp_tmp_7);
            }

            // When the result is negative, the method falls through and returns with no dispatch
            // and no change to T5, T6 or T7.
            if ((int)(c.T9) >= 0)
            {
                func_800409AC(c, m);
                return;
            }
        }

        /// <summary>
        /// Depending on the sign of T9 XOR the V1+296 word, either only sets A0 = T5 &gt;&gt; 1, or
        /// scales T5 to T7 per byte and bumps GTE registers 12 to 14, before dispatching to S3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800409E4(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            c.A0 = ps.ReadU32(c.V1 + 296u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V1 + 296u, c.A0);
            }

            // Built in two steps, upper then lower half: 0x007F0000 | 0x7F7F gives 0x007F7F7F.
            // This keeps the low 7 bits of each of the three low bytes and clears the top byte.
            c.T8 = 8323072u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(24, c.T8);
            }

            var _pgxp_rt_8 = c.T8;
            c.T8 = (uint)(c.T8 | 32639u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(24, 24, (ushort)32639, c.T8, _pgxp_rt_8);
            }

            var _pgxp_tmp_9 = c.T9;
            var _pgxp_tmp_10 = c.A0;
            // The same top-bit comparison as in func_800409C8. The negative result selects the
            // short path.
            c.T9 = (uint)(_pgxp_tmp_9 ^ _pgxp_tmp_10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(25, 25, 4, c.T9, _pgxp_tmp_9, _pgxp_tmp_10);
            }

            // The short path only sets A0 to T5 >> 1. T5, T6 and T7 stay as they were.
            if ((int)(c.T9) < 0)
            {
                var _pgxp_tmp_11 = c.T5;
                c.A0 = c.T5 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 13, 1, c.A0, _pgxp_tmp_11);
                }
            }
            else
            {
                // Each of T5, T6 and T7 gets the same three steps: a = (x >> 1) & mask, then x =
                // ((a >> 1) & mask) + a, which gives about three quarters of each low byte.
                var _pgxp_tmp_12 = c.T5;
                c.A0 = c.T5 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 13, 1, c.A0, _pgxp_tmp_12);
                }

                var _pgxp_tmp_13 = c.A0;
                var _pgxp_tmp_14 = c.T8;
                // The mask drops the bit that each byte receives from the byte above it, so every
                // byte is halved on its own with no bleed between neighbours.
                c.A0 = (uint)(_pgxp_tmp_13 & _pgxp_tmp_14);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(4, 4, 24, c.A0, _pgxp_tmp_13, _pgxp_tmp_14);
                }

                var _pgxp_tmp_15 = c.A0;
                c.T5 = c.A0 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(13, 4, 1, c.T5, _pgxp_tmp_15);
                }

                var _pgxp_tmp_16 = c.T5;
                var _pgxp_tmp_17 = c.T8;
                c.T5 = (uint)(_pgxp_tmp_16 & _pgxp_tmp_17);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(13, 13, 24, c.T5, _pgxp_tmp_16, _pgxp_tmp_17);
                }

                var _pgxp_tmp_18 = c.T5;
                var _pgxp_tmp_19 = c.A0;
                // The per-byte sum cannot carry, because it is at most 0x7F + 0x3F = 0xBE.
                // Example: byte 0x80 gives a = 0x40, plus 0x20, for 0x60. Byte 0xFF gives 0x7F +
                // 0x3F = 0xBE. The top byte always ends at zero.
                c.T5 = (uint)(_pgxp_tmp_18 + _pgxp_tmp_19);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(13, 13, 4, c.T5, _pgxp_tmp_18, _pgxp_tmp_19);
                }

                // T6 goes through the same halve, mask, quarter and add steps as T5, with A0
                // reused as the scratch register.
                var _pgxp_tmp_20 = c.T6;
                c.A0 = c.T6 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 14, 1, c.A0, _pgxp_tmp_20);
                }

                var _pgxp_tmp_21 = c.A0;
                var _pgxp_tmp_22 = c.T8;
                c.A0 = (uint)(_pgxp_tmp_21 & _pgxp_tmp_22);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(4, 4, 24, c.A0, _pgxp_tmp_21, _pgxp_tmp_22);
                }

                var _pgxp_tmp_23 = c.A0;
                c.T6 = c.A0 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(14, 4, 1, c.T6, _pgxp_tmp_23);
                }

                var _pgxp_tmp_24 = c.T6;
                var _pgxp_tmp_25 = c.T8;
                c.T6 = (uint)(_pgxp_tmp_24 & _pgxp_tmp_25);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(14, 14, 24, c.T6, _pgxp_tmp_24, _pgxp_tmp_25);
                }

                var _pgxp_tmp_26 = c.T6;
                var _pgxp_tmp_27 = c.A0;
                c.T6 = (uint)(_pgxp_tmp_26 + _pgxp_tmp_27);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(14, 14, 4, c.T6, _pgxp_tmp_26, _pgxp_tmp_27);
                }

                // T7 is last. When it is done, A0 holds T7's halved and masked value.
                var _pgxp_tmp_28 = c.T7;
                c.A0 = c.T7 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(4, 15, 1, c.A0, _pgxp_tmp_28);
                }

                var _pgxp_tmp_29 = c.A0;
                var _pgxp_tmp_30 = c.T8;
                c.A0 = (uint)(_pgxp_tmp_29 & _pgxp_tmp_30);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(4, 4, 24, c.A0, _pgxp_tmp_29, _pgxp_tmp_30);
                }

                var _pgxp_tmp_31 = c.A0;
                c.T7 = c.A0 >> 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(15, 4, 1, c.T7, _pgxp_tmp_31);
                }

                var _pgxp_tmp_32 = c.T7;
                var _pgxp_tmp_33 = c.T8;
                c.T7 = (uint)(_pgxp_tmp_32 & _pgxp_tmp_33);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(15, 15, 24, c.T7, _pgxp_tmp_32, _pgxp_tmp_33);
                }

                var _pgxp_tmp_34 = c.T7;
                var _pgxp_tmp_35 = c.A0;
                c.T7 = (uint)(_pgxp_tmp_34 + _pgxp_tmp_35);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(15, 15, 4, c.T7, _pgxp_tmp_34, _pgxp_tmp_35);
                }

                // Reads GTE register 12 so its upper and lower 16-bit halves can be handled
                // separately.
                c.T9 = Gte.Read(12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfc2(25, 12, c.T9);
                }

                // T8 is reused as the mask 0xFFFF0000 and no longer holds the byte mask, which is
                // not needed after this point.
                c.T8 = 4294901760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(24, c.T8);
                }

                var _pgxp_rt_36 = c.T9;
                c.A0 = (uint)(c.T9 & 65535u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 25, (ushort)65535, c.A0, _pgxp_rt_36);
                }

                var _pgxp_tmp_37 = c.T9;
                var _pgxp_tmp_38 = c.T8;
                c.T9 = (uint)(_pgxp_tmp_37 & _pgxp_tmp_38);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 24, c.T9, _pgxp_tmp_37, _pgxp_tmp_38);
                }

                var _pgxp_rt_39 = c.A0;
                // Adds 3 to the low half only. Masking with 0xFFFF afterwards drops any carry, so
                // the low half wraps: 0xFFFE becomes 0x0001 and the upper half is unchanged.
                c.A0 = (uint)(c.A0 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)3, c.A0, _pgxp_rt_39);
                }

                var _pgxp_rt_40 = c.A0;
                c.A0 = (uint)(c.A0 & 65535u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, _pgxp_rt_40);
                }

                var _pgxp_tmp_41 = c.T9;
                var _pgxp_tmp_42 = c.A0;
                // Joins the preserved upper half with the adjusted low half before the value is
                // written back.
                c.T9 = (uint)(_pgxp_tmp_41 | _pgxp_tmp_42);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 4, c.T9, _pgxp_tmp_41, _pgxp_tmp_42);
                }

                // Written back to the same GTE register it was read from.
                Gte.Write(12, c.T9);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mtc2(12, 25, c.T9);
                }

                // GTE register 13 gets the same read, add 3 to the low half with wrap, and write
                // back.
                c.T9 = Gte.Read(13);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfc2(25, 13, c.T9);
                }

                var _pgxp_rt_43 = c.T9;
                c.A0 = (uint)(c.T9 & 65535u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 25, (ushort)65535, c.A0, _pgxp_rt_43);
                }

                var _pgxp_tmp_44 = c.T9;
                var _pgxp_tmp_45 = c.T8;
                c.T9 = (uint)(_pgxp_tmp_44 & _pgxp_tmp_45);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 24, c.T9, _pgxp_tmp_44, _pgxp_tmp_45);
                }

                var _pgxp_rt_46 = c.A0;
                c.A0 = (uint)(c.A0 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)3, c.A0, _pgxp_rt_46);
                }

                var _pgxp_rt_47 = c.A0;
                c.A0 = (uint)(c.A0 & 65535u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, _pgxp_rt_47);
                }

                var _pgxp_tmp_48 = c.T9;
                var _pgxp_tmp_49 = c.A0;
                c.T9 = (uint)(_pgxp_tmp_48 | _pgxp_tmp_49);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 4, c.T9, _pgxp_tmp_48, _pgxp_tmp_49);
                }

                Gte.Write(13, c.T9);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mtc2(13, 25, c.T9);
                }

                // GTE register 14 is the last to get the same low-half adjustment.
                c.T9 = Gte.Read(14);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfc2(25, 14, c.T9);
                }

                var _pgxp_rt_50 = c.T9;
                c.A0 = (uint)(c.T9 & 65535u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 25, (ushort)65535, c.A0, _pgxp_rt_50);
                }

                var _pgxp_tmp_51 = c.T9;
                var _pgxp_tmp_52 = c.T8;
                c.T9 = (uint)(_pgxp_tmp_51 & _pgxp_tmp_52);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 24, c.T9, _pgxp_tmp_51, _pgxp_tmp_52);
                }

                var _pgxp_rt_53 = c.A0;
                c.A0 = (uint)(c.A0 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)3, c.A0, _pgxp_rt_53);
                }

                var _pgxp_rt_54 = c.A0;
                c.A0 = (uint)(c.A0 & 65535u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, _pgxp_rt_54);
                }

                var _pgxp_tmp_55 = c.T9;
                var _pgxp_tmp_56 = c.A0;
                c.T9 = (uint)(_pgxp_tmp_55 | _pgxp_tmp_56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(25, 25, 4, c.T9, _pgxp_tmp_55, _pgxp_tmp_56);
                }

                Gte.Write(14, c.T9);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mtc2(14, 25, c.T9);
                }
            }

            // Both paths end here. T8 then holds 0x007F7F7F on the short path and 0xFFFF0000 on
            // the long path, and T9 holds either the XOR result or the value last written to GTE
            // register 14.
            Dispatcher.Call(c, m, c.S3);
        }
    }
}
