/*
 * Applies GTE depth cueing to four packed colours held in T5, T6, T7 and A1, then hands off to
 * func_80041A3C or func_800414AC. It ORs the words in At, A3, T0 and A0 and tests bit 18 of the
 * result. If any of the four has that bit set, each colour whose own word has bit 18 set is
 * depth-cued with one shared IR0 loaded from V1+0x84. Otherwise bit 19 of At decides. When it is
 * clear, the method jumps straight to func_80041A3C with T9 = 182. When it is set, each colour may
 * be zeroed or cued by a value taken from V1+0x17C or GTE registers 17, 18 and 19, and the callee
 * is picked by whether any colour ended non-zero. Colours pass through the static Gte unit's RGBC
 * and IR0 registers, so its state is shared with the callees.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// func_80042764 @ 0x80042764
    /// originalName: func_80042764
    /// </summary>
    /// <param name="c">CPU context (registers, <c>hi</c> / <c>lo</c>, COP2).</param>
    /// <param name="m">Memory.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80042764(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException.
        var mem = (PSMemory)m;

        {
            // T8 collects At | A3 | T0 | A0, so one shift and one sign test check bit 18 of all
            // four words at once. The PgxpCpu calls take MIPS register numbers: 1 = At, 4 = A0, 5
            // = A1, 7 = A3, 8 = T0, 13 = T5, 14 = T6, 15 = T7, 24 = T8, 25 = T9.
            var _x = (uint)((uint)(c.At) | (uint)(c.A3)); c.T8 = _x;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 1, 7, c.T8, (uint)(c.At), (uint)(c.A3));
        }
        {
            var _s = (uint)(c.T8);
            var _x = (uint)(_s | (uint)(c.T0)); c.T8 = _x;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 8, c.T8, _s, (uint)(c.T0));
        }
        {
            var _s = (uint)(c.T8);
            var _x = (uint)(_s | (uint)(c.A0)); c.T8 = _x;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(24, 24, 4, c.T8, _s, (uint)(c.A0));
        }
        {
            var _s = (uint)(c.T8);
            // Shifting left by 13 moves bit 18 into bit 31, so the signed test below is negative
            // exactly when at least one word had bit 18 set. For example, At = 0x00040000 gives T8
            // = 0x80000000.
            var _x = (uint)((int)(_s) << (int)13); c.T8 = _x;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)13, c.T8, _s);
        }
        // Both arms compute T8 = At << 12. The negative arm then leaves this if/else and continues
        // into the shared-IR0 path at the bottom of the method.
        if ((int)c.T8 < 0)
        {
            {
                var _x = (uint)((int)(c.At) << (int)12); c.T8 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 1, (int)12, c.T8, (uint)(c.At));
            }
        }
        else
        {
            {
                var _x = (uint)((int)(c.At) << (int)12); c.T8 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 1, (int)12, c.T8, (uint)(c.At));
            }
            // At << 12 puts bit 19 of At into the sign bit. When that bit is clear there is
            // nothing to cue, and control goes straight to func_80041A3C.
            if ((int)c.T8 >= 0)
            {
                {
                    // T9 = 182 is the value each adjusted distance is subtracted from below, and
                    // it is also what func_80041A3C receives on this early exit.
                    var _x = (uint)(182 /* 0x0B6 */); c.T9 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(25, (uint)(182 /* 0x0B6 */));
                }
                // The return right after the call means nothing below runs on this path.
                func_80041A3C(c, m);
                return;
            }
            {
                var _x = (uint)(182 /* 0x0B6 */); c.T9 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Const(25, (uint)(182 /* 0x0B6 */));
            }
            {
                // The first value comes from memory at V1+0x17C rather than from the GTE, and it
                // decides the colour in T5.
                var _t = (uint)(mem.ReadU32((uint)(c.V1 + 380 /* 0x17C */))); c.At = _t;
                if (Pgxp.CpuTracking) PgxpCpu.Lw(1, (uint)(c.V1 + 380 /* 0x17C */), (uint)(c.At));
            }
            {
                // GTE data register 17 (SZ1) is read now, before T5 is processed, and it is used
                // later to decide T6.
                var _x = (uint)(Gte.Read(17 /* 0x11 */)); c.A3 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(7, 17, (uint)(c.A3));
            }
            {
                var _s = (uint)(c.At);
                // Subtracting 150 and then computing 182 - At splits the value into three cases. A
                // loaded 100 gives At = -50 and T8 = 232, so T5 becomes 0. A loaded 200 gives At =
                // 50 and T8 = 132, so T5 is cued with IR0 = 132 << 5 = 4224. A loaded 400 gives At
                // = 250 and T8 = -68, so T5 is left unchanged.
                var _x = (uint)(_s - 150 /* 0x96 */); c.At = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 1, (short)-150 /* -0x96 */, (uint)(c.At), _s);
            }
            {
                var _x = (uint)((uint)(c.T9) - (uint)(c.At)); c.T8 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 25, 1, c.T8, (uint)(c.T9), (uint)(c.At));
            }
            // A negative T8 means At is above 182; that arm only shifts and leaves T5 untouched.
            // The shift is repeated in both arms, so T8 ends up the same either way.
            if ((int)c.T8 < 0)
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
            }
            else
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
                // The current colour goes into RGBC (register 6) before the At test, so that the
                // DPCS below interpolates from it.
                Gte.Write(6, (uint)(c.T5));
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 13, (uint)(c.T5));
                // An At of zero or less forces T5 to 0 without running the GTE. Only At in 1..182
                // reaches the DPCS, giving IR0 from 181 << 5 = 5792 down to 0.
                if ((int)c.At <= 0)
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.T5 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(13, (uint)(0 /* 0x0000000000000000 */));
                    }
                }
                else
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.T5 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(13, (uint)(0 /* 0x0000000000000000 */));
                    }
                    Gte.Write(8, (uint)(c.T8));
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 24, (uint)(c.T8));
                    // DPCS blends RGBC toward the far colour by IR0 and pushes the result into the
                    // colour FIFO. Its newest entry is read back from register 22 (RGB2).
                    Gte.Dpcs(12 /* 0xC */, false);
                    {
                        var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.T5 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, (uint)(c.T5));
                    }
                }
            }
            {
                // SZ2 (register 18) is fetched ahead for T7, while A3 (from SZ1) is processed next
                // for T6.
                var _x = (uint)(Gte.Read(18 /* 0x12 */)); c.T0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 18, (uint)(c.T0));
            }
            {
                var _s = (uint)(c.A3);
                var _x = (uint)(_s - 150 /* 0x96 */); c.A3 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-150 /* -0x96 */, (uint)(c.A3), _s);
            }
            {
                // The same three-way rule as for T5, now driven by A3 minus 150 and writing T6.
                var _x = (uint)((uint)(c.T9) - (uint)(c.A3)); c.T8 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 25, 7, c.T8, (uint)(c.T9), (uint)(c.A3));
            }
            if ((int)c.T8 < 0)
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
            }
            else
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
                // T6 is loaded into RGBC so that a DPCS, if it runs, starts from this colour.
                Gte.Write(6, (uint)(c.T6));
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 14, (uint)(c.T6));
                if ((int)c.A3 <= 0)
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.T6 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(14, (uint)(0 /* 0x0000000000000000 */));
                    }
                }
                else
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.T6 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(14, (uint)(0 /* 0x0000000000000000 */));
                    }
                    Gte.Write(8, (uint)(c.T8));
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 24, (uint)(c.T8));
                    Gte.Dpcs(12 /* 0xC */, false);
                    {
                        var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.T6 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, (uint)(c.T6));
                    }
                }
            }
            {
                // SZ3 (register 19) supplies the value that decides the last colour, A1.
                var _x = (uint)(Gte.Read(19 /* 0x13 */)); c.A0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(4, 19, (uint)(c.A0));
            }
            {
                var _s = (uint)(c.T0);
                var _x = (uint)(_s - 150 /* 0x96 */); c.T0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)-150 /* -0x96 */, (uint)(c.T0), _s);
            }
            {
                // T0 minus 150 decides T7 by the same rule: above 182 means unchanged, at or below
                // zero means cleared, otherwise cued with IR0 = (182 - T0) << 5.
                var _x = (uint)((uint)(c.T9) - (uint)(c.T0)); c.T8 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 25, 8, c.T8, (uint)(c.T9), (uint)(c.T0));
            }
            if ((int)c.T8 < 0)
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
            }
            else
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
                // T7 goes into RGBC ahead of a possible DPCS.
                Gte.Write(6, (uint)(c.T7));
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 15, (uint)(c.T7));
                if ((int)c.T0 <= 0)
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.T7 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(15, (uint)(0 /* 0x0000000000000000 */));
                    }
                }
                else
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.T7 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(15, (uint)(0 /* 0x0000000000000000 */));
                    }
                    Gte.Write(8, (uint)(c.T8));
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 24, (uint)(c.T8));
                    Gte.Dpcs(12 /* 0xC */, false);
                    {
                        var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.T7 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, (uint)(c.T7));
                    }
                }
            }
            {
                var _s = (uint)(c.A0);
                var _x = (uint)(_s - 150 /* 0x96 */); c.A0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-150 /* -0x96 */, (uint)(c.A0), _s);
            }
            {
                // A0 minus 150 decides A1, the fourth and last colour, by the same rule.
                var _x = (uint)((uint)(c.T9) - (uint)(c.A0)); c.T8 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(24, 25, 4, c.T8, (uint)(c.T9), (uint)(c.A0));
            }
            if ((int)c.T8 < 0)
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
            }
            else
            {
                {
                    var _s = (uint)(c.T8);
                    var _x = (uint)((int)(_s) << (int)5); c.T8 = _x;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(24, 24, (int)5, c.T8, _s);
                }
                // A1 goes into RGBC ahead of a possible DPCS.
                Gte.Write(6, (uint)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 5, (uint)(c.A1));
                if ((int)c.A0 <= 0)
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.A1 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)(0 /* 0x0000000000000000 */));
                    }
                }
                else
                {
                    {
                        var _x = (uint)(0 /* 0x0000000000000000 */); c.A1 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, (uint)(0 /* 0x0000000000000000 */));
                    }
                    Gte.Write(8, (uint)(c.T8));
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 24, (uint)(c.T8));
                    Gte.Dpcs(12 /* 0xC */, false);
                    {
                        var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.A1 = _x;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, (uint)(c.A1));
                    }
                }
            }
            {
                // T9 becomes the OR of the four colours after the steps above. It is zero only if
                // every colour is zero, including any left unchanged because its value was above
                // 182.
                var _x = (uint)((uint)(c.T5) | (uint)(c.T6)); c.T9 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 13, 14, c.T9, (uint)(c.T5), (uint)(c.T6));
            }
            {
                var _s = (uint)(c.T9);
                var _x = (uint)(_s | (uint)(c.T7)); c.T9 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 15, c.T9, _s, (uint)(c.T7));
            }
            {
                var _s = (uint)(c.T9);
                var _x = (uint)(_s | (uint)(c.A1)); c.T9 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(25, 25, 5, c.T9, _s, (uint)(c.A1));
            }
            // With any non-zero colour, the method continues into func_80041A3C with T9 holding
            // that OR rather than 182. When all four colours are zero it goes to func_800414AC
            // instead.
            if (c.T9 != 0)
            {
                func_80041A3C(c, m);
                return;
            }
            func_800414AC(c, m);
            return;
        }
        {
            // On the shared-IR0 path, the word at V1+0x84 is loaded straight into IR0 (register
            // 8), so every colour cued below uses the same factor.
            var _t = (uint)(mem.ReadU32((uint)(c.V1 + 132 /* 0x84 */)));
            Gte.Write(8, _t);
            PgxpCpu.Lwc2(8, (uint)(c.V1 + 132 /* 0x84 */), _t);
        }
        {
            var _s = (uint)(c.At);
            // Each word is shifted left by 13 so that its own bit 18 becomes the sign. The shifted
            // values stay in At, A3, T0 and A0, so the callee sees them shifted.
            var _x = (uint)((int)(_s) << (int)13); c.At = _x;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 1, (int)13, c.At, _s);
        }
        // RGBC receives T5 before the test. T5 is replaced by the DPCS result only when bit 18 of
        // At was set; otherwise it keeps its value.
        Gte.Write(6, (uint)(c.T5));
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 13, (uint)(c.T5));
        // The shift of the next word, A3, is done in both arms, so it happens whether or not T5 is
        // cued.
        if ((int)c.At >= 0)
        {
            {
                var _s = (uint)(c.A3);
                var _x = (uint)((int)(_s) << (int)13); c.A3 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, (int)13, c.A3, _s);
            }
        }
        else
        {
            {
                var _s = (uint)(c.A3);
                var _x = (uint)((int)(_s) << (int)13); c.A3 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, (int)13, c.A3, _s);
            }
            Gte.Dpcs(12 /* 0xC */, false);
            {
                var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.T5 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 22, (uint)(c.T5));
            }
        }
        // The same step for T6, gated by bit 18 of A3, with T0 shifted in both arms.
        Gte.Write(6, (uint)(c.T6));
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 14, (uint)(c.T6));
        if ((int)c.A3 >= 0)
        {
            {
                var _s = (uint)(c.T0);
                var _x = (uint)((int)(_s) << (int)13); c.T0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)13, c.T0, _s);
            }
        }
        else
        {
            {
                var _s = (uint)(c.T0);
                var _x = (uint)((int)(_s) << (int)13); c.T0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)13, c.T0, _s);
            }
            Gte.Dpcs(12 /* 0xC */, false);
            {
                var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.T6 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 22, (uint)(c.T6));
            }
        }
        // The same step for T7, gated by bit 18 of T0, with A0 shifted in both arms.
        Gte.Write(6, (uint)(c.T7));
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 15, (uint)(c.T7));
        if ((int)c.T0 >= 0)
        {
            {
                var _s = (uint)(c.A0);
                var _x = (uint)((int)(_s) << (int)13); c.A0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)13, c.A0, _s);
            }
        }
        else
        {
            {
                var _s = (uint)(c.A0);
                var _x = (uint)((int)(_s) << (int)13); c.A0 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, (int)13, c.A0, _s);
            }
            Gte.Dpcs(12 /* 0xC */, false);
            {
                var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.T7 = _x;
                if (Pgxp.CpuTracking) PgxpCpu.Mfc2(15, 22, (uint)(c.T7));
            }
        }
        // A1 is handled last and is gated by bit 18 of A0. Both outcomes end in func_80041A3C, and
        // on this path T9 is not set here, so it keeps whatever value it had on entry.
        Gte.Write(6, (uint)(c.A1));
        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(6, 5, (uint)(c.A1));
        if ((int)c.A0 >= 0)
        {
            func_80041A3C(c, m);
            return;
        }
        Gte.Dpcs(12 /* 0xC */, false);
        {
            var _x = (uint)(Gte.Read(22 /* 0x16 */)); c.A1 = _x;
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(5, 22, (uint)(c.A1));
        }
        // The cued A1 has replaced the old colour before the same tail call that the uncued case
        // takes.
        func_80041A3C(c, m);
    }
}
