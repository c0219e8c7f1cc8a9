/*
 * Writes a zero-terminated source byte string into one entry of a packed run of zero-separated
 * entries that starts 12 bytes past A0. The entry is chosen by A1 shifted right by 8, and exactly
 * A3 bytes are filled. The first loop walks that run counting zero bytes until it reaches the
 * chosen entry, leaving T1 as its offset. The second loop copies bytes from A2, remapping a few
 * values, until the source's zero or the count runs out. The third loop pads whatever count is
 * left with byte 32. Each register change is echoed to PgxpCpu when tracking is on, using MIPS
 * register numbers.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;

public static partial class Crash_Bandicoot_3_Warped_main
{
    /// <summary>
    /// Takes A0 as the base, A1 with the entry index in bits 8 and up, A2 as the source and A3 as
    /// the byte count. A0 and A2 are left unchanged, while A1, A3, V0, V1, T0 and T1 are
    /// overwritten, and T2 to T6 also when A3 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800185C8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.T1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        var _old_a1 = c.A1;
        // The shift is arithmetic, so a negative A1 gives a negative index and the skip loop is
        // bypassed, as is an index of 0; A1 = 0x0300 gives 3, so three zero bytes are passed.
        c.A1 = (uint)((int)c.A1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _old_a1);
        c.T0 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
        if ((int)c.A1 > 0)
        {
            var _old_a0 = c.A0;
            var _old_t1 = c.T1;
            c.V0 = c.A0 + c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 9, c.V0, _old_a0, _old_t1);
            while (true)
            {
                // Reads the byte at A0 + 12 + T1, where T1 is the running offset from the start of
                // the first entry.
                c.V0 = memory.ReadU8(c.V0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    var _old_t10 = c.T1;
                    c.T1 = c.T1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, _old_t10);
                }
                else
                {
                    // The +1 and -1 cancel, so together with the +1 further down a zero byte
                    // advances T1 by one, while T0 counts zero bytes passed; for bytes x, y, 0 and
                    // index 1, T1 ends at 3, the first byte after that zero.
                    var _old_t11 = c.T1;
                    c.T1 = c.T1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, _old_t11);
                    var _old_t12 = c.T1;
                    c.T1 = c.T1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -1, c.T1, _old_t12);
                    var _old_t01 = c.T0;
                    c.T0 = c.T0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _old_t01);
                    c.V0 = (int)c.T0 < (int)c.A1 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 5, c.V0, c.T0, c.A1);
                    var _old_t13 = c.T1;
                    c.T1 = c.T1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, _old_t13);
                    if (c.V0 == 0) break;
                }
                // Interrupts are polled between bytes, not before the first read.
                Interrupts.Poll(c, m);
                _old_a0 = c.A0;
                _old_t1 = c.T1;
                c.V0 = c.A0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 9, c.V0, _old_a0, _old_t1);
            }
        }
        // A zero count writes nothing; T0 is still cleared before returning.
        if (c.A3 == 0)
        {
            c.T0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            return;
        }
        c.T0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        // The five byte values tested on each copied byte are loaded once and kept in T6 to T2 for
        // the whole copy loop.
        c.T6 = (uint)(int)123;
        if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
        c.T5 = (uint)(int)125;
        if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
        c.T4 = (uint)(int)126;
        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
        c.T3 = (uint)(int)37;
        if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        c.T2 = (uint)(int)38;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        while (true)
        {
            Interrupts.Poll(c, m);
            var _old_a2 = c.A2;
            var _old_t0 = c.T0;
            c.V0 = c.A2 + c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 8, c.V0, _old_a2, _old_t0);
            // T0 serves both as the source index into A2 and as the position within the
            // destination entry.
            c.V0 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var _old_v = c.V0;
            c.A1 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, _old_v);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // The source's zero byte ends the copy without being written; any remaining count is
            // then padded.
            if (c.A1 == 0) break;
            var _old_a11 = c.A1;
            // Unsigned compare: bytes 1 to 31 are replaced by 32, because 0 has already ended the
            // loop.
            c.V0 = c.A1 < 32 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 32, c.V0, _old_a11);
            if (c.V0 == 0)
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            else
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
                c.V1 = (uint)(int)32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            // The tests run in order on the possibly replaced byte in V1, mapping 123 to 40, 125
            // to 41, 126 to 123, 37 to 125 and 38 to 95. None of these results matches a later
            // test, so each byte is changed at most once.
            if (c.V0 != c.T6)
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            else
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
                c.V1 = (uint)(int)40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            if (c.V0 != c.T5)
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            else
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
                c.V1 = (uint)(int)41;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            if (c.V0 != c.T4)
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            else
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
                c.V1 = (uint)(int)123;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            if (c.V0 != c.T3)
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            else
            {
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
                c.V1 = (uint)(int)125;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                _old_v = c.V1;
                c.V0 = c.V1 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, _old_v);
            }
            var _old_t = c.T1;
            var _old_a = c.T0;
            // Both branches form the destination offset T1 + T0; only a match on 38 also replaces
            // the byte.
            if (c.V0 != c.T2)
            {
                c.V0 = c.T1 + c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _old_t, _old_a);
            }
            else
            {
                c.V0 = c.T1 + c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _old_t, _old_a);
                c.V1 = (uint)(int)95;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            var _old_a0 = c.A0;
            _old_t = c.V0;
            c.V0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _old_a0, _old_t);
            // Stores at A0 + 12 + T1 + T0, inside the chosen entry.
            memory.WriteU8(c.V0 + 12, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 12, c.V1);
            // A3 is the number of bytes still to fill; the loop stops when it reaches zero even if
            // the source continues.
            var _old_a3 = c.A3;
            c.A3 = c.A3 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-1, c.A3, _old_a3);
            _old_t0 = c.T0;
            c.T0 = c.T0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _old_t0);
            if (c.A3 == 0) break;
        }
        // V1 is set before the test so the pad loop writes 32. If the copy used up the whole
        // count, nothing is padded.
        c.V1 = (uint)(int)32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.A3 == 0) return;
        // Continues at the same T0, so with A3 = 5 and a two-byte source, two bytes are copied and
        // three are padded.
        while (true)
        {
            Interrupts.Poll(c, m);
            var _old_t = c.T1;
            var _old_a = c.T0;
            c.V0 = c.T1 + c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, _old_t, _old_a);
            var _old_a0v0 = c.A0;
            _old_t = c.V0;
            c.V0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _old_a0v0, _old_t);
            memory.WriteU8(c.V0 + 12, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 12, c.V1);
            var _old_a3 = c.A3;
            c.A3 = c.A3 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-1, c.A3, _old_a3);
            var _old_t01 = c.T0;
            c.T0 = c.T0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, _old_t01);
            if (c.A3 == 0) break;
        }
    }
}
