/*
 * Fills a byte array with a status code from 0 to 3 for each of up to 24 entries of a table in
 * emulated memory, written as MIPS register operations on a CpuContext. On every pass both methods
 * read two words: the word at 0x8004FEBC, used as the base address of 16-byte entries, and a
 * bitmask at 0x8004FF38. Each code combines bit i of the mask with whether the halfword at offset
 * 12 of entry i is nonzero. SpuGetAllKeysStatus_main covers all 24 entries, while
 * SpuRGetAllKeysStatus_main covers a clamped index range and returns 0 or 0xFFFFFFFD in V0. When
 * Pgxp.CpuTracking is on, every register change is mirrored to PgxpCpu using MIPS register numbers
 * (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 = A3, 8 = T0, 9 = T1, 10 = T2).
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
    /// Arguments are A0 as the first index, A1 as the last index (inclusive) and A2 as the output
    /// address. Out-of-range ends are clamped to 0..23. A start above 23, a negative end, or an end
    /// before the start returns 0xFFFFFFFD (−3 as signed) and writes nothing. Example: A0 = 4, A1 =
    /// 6 writes out[4], out[5] and out[6], then returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuRGetAllKeysStatus_main(CpuContext c, IMemory m)
    {
        var r = (PSMemory)m;
        // V0 becomes 1 when the start is below 24. A negative start takes the else branch, which
        // clamps A0 to 0 and recomputes, so V0 ends as 1; for example, A0 = −5 becomes 0.
        if ((int)c.A0 >= 0) {
            unchecked
            {
                uint v = c.A0;
                c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 24, c.V0, v); }
            }
        }
        else {
            unchecked
            {
                uint v = c.A0;
                c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 24, c.V0, v); }
            }
            c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            unchecked
            {
                uint v = c.A0;
                c.V0 = (uint)((int)c.A0 < 24 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 24, c.V0, v); }
            }
        }
        // A start of 24 or more fails with −3 before any byte is written.
        if (c.V0 == 0) {
            unchecked
            {
                uint v = c.A1;
                c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 24, c.V0, v); }
            }
            c.V0 = 0xFFFFFFFD; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            return;
        }
        unchecked
        {
            uint v = c.A1;
            c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 24, c.V0, v); }
        }
        // An end of 24 or more is clamped to 23, so A1 = 30 runs through the last entry.
        if (c.V0 == 0) { c.A1 = 23; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); } }
        // A negative end fails with −3. Because the start has already been clamped to at least 0,
        // such a range would be empty.
        if ((int)c.A1 < 0) { c.V0 = 0xFFFFFFFD; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } return; }
        c.V0 = 0xFFFFFFFD;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // An end before the start is rejected; for example, A0 = 10, A1 = 3 returns −3.
        unchecked
        {
            uint a = c.A1; uint b = c.A0;
            c.V0 = (uint)((int)a < (int)b ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 4, c.V0, a, b); }
        }
        if (c.V0 != 0) {
            c.A3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
            c.V0 = 0xFFFFFFFD; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            return;
        }
        c.A3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
        // A1 becomes an exclusive bound. Since A1 ≥ A0 at this point, A3 < A1 holds and the loop
        // branch is taken.
        unchecked { uint v = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, v); } }
        unchecked
        {
            uint a = c.A3; uint b = c.A1;
            c.V0 = (uint)((int)a < (int)b ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 5, c.V0, a, b); }
        }
        if (c.V0 == 0) { c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } }
        else {
            c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            c.T0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.T2 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
            c.T1 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
            unchecked
            {
                // The output pointer is advanced by the start index, so entry i lands at out + i
                // rather than at out + (i − start).
                uint a = c.A3; uint b = c.A2;
                c.A2 = a + b;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 7, 6, c.A2, a, b); }
            }
            while (true) {
                Interrupts.Poll(c, m);
                unchecked
                {
                    uint vl = c.A3;
                    // Entries are 16 bytes apart; index 3 gives offset 48 from the base word read
                    // just below.
                    c.A0 = c.A3 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 7, 4, c.A0, vl); }
                }
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Both words are reread on every pass instead of being loaded once before the
                // loop.
                c.V0 = r.ReadU32(c.V0 - 324);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324, c.V0); }
                c.V1 = 0x80050000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = r.ReadU32(c.V1 - 200);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 200, c.V1); }
                unchecked
                {
                    uint a = c.A0; uint b = c.V0;
                    c.A0 = a + b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, a, b); }
                }
                unchecked
                {
                    uint a = c.A3; uint b = c.T0;
                    // Only the low 5 bits of the index are used as the shift count. Indices stay
                    // below 24 here, so this is exactly 1 << i.
                    c.V0 = b << ((int)a & 31);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, (int)a & 31, c.V0, b); }
                }
                unchecked
                {
                    uint a = c.V1; uint b = c.V0;
                    c.V1 = a & b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a, b); }
                }
                // Below, only whether this halfword is zero or nonzero is used.
                c.V0 = r.ReadU16(c.A0 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
                // The status byte is 1 when the bit is set and the halfword is nonzero, 3 when the
                // bit is set and the halfword is zero, 2 when the bit is clear and the halfword is
                // nonzero, and 0 when both are clear.
                if (c.V1 != 0) {
                    if (c.V0 != 0) {
                        r.WriteU8(c.A2, (byte)c.T0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.T0); }
                    }
                    else {
                        r.WriteU8(c.A2, (byte)c.T2);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.T2); }
                    }
                }
                else if (c.V0 != 0) {
                    r.WriteU8(c.A2, (byte)c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.T1); }
                }
                else {
                    r.WriteU8(c.A2, (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, 0); }
                }
                unchecked { uint v = c.A3; c.A3 = c.A3 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, v); } }
                unchecked
                {
                    uint a = c.A3; uint b = c.A1;
                    c.V0 = (uint)((int)a < (int)b ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 5, c.V0, a, b); }
                }
                // The loop stops once A3 reaches the exclusive end. A2 advances only when another
                // pass follows.
                if (c.V0 == 0) { break; }
                unchecked { uint v = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, v); } }
            }
            // On return A2 points one byte past the last status written, and V0 = 0 signals
            // success.
            unchecked { uint v = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, v); } }
            c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
    }

    /// <summary>
    /// Writes the same status codes for all 24 entries to consecutive bytes starting at the address
    /// in A0, with no range checks and no error code. A1 walks the output, and A2 is the entry
    /// index. A3, T0 and T1 hold the codes 1, 2 and 3; A3 also serves as the 1 shifted into the
    /// mask test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SpuGetAllKeysStatus_main(CpuContext c, IMemory m)
    {
        var r = (PSMemory)m;
        c.T2 = 24; if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        c.A2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.A3 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.T1 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        c.T0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        c.A1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
        while (true) {
            Interrupts.Poll(c, m);
            unchecked
            {
                uint v = c.A2;
                // Entry i sits at base + 16·i, so index 5 gives offset 80.
                c.A0 = c.A2 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 4, c.A0, v); }
            }
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = r.ReadU32(c.V0 - 324);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 324, c.V0); }
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = r.ReadU32(c.V1 - 200);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 200, c.V1); }
            unchecked
            {
                uint a = c.A0; uint b = c.V0;
                c.A0 = a + b;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, a, b); }
            }
            unchecked
            {
                uint a = c.A2; uint b = c.A3;
                // The shift count is the index itself, 0 through 23, which selects bit i of the
                // mask word.
                c.V0 = b << ((int)a & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, (int)a & 31, c.V0, b); }
            }
            unchecked
            {
                uint a = c.V1; uint b = c.V0;
                c.V1 = a & b;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, a, b); }
            }
            c.V0 = r.ReadU16(c.A0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
            // The code table is the same as the ranged variant's: bit and halfword nonzero give 1,
            // bit only gives 3, halfword only gives 2, and neither gives 0.
            if (c.V1 != 0) {
                if (c.V0 != 0) {
                    r.WriteU8(c.A1, (byte)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.A3); }
                }
                else {
                    r.WriteU8(c.A1, (byte)c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.T1); }
                }
            }
            else if (c.V0 != 0) {
                r.WriteU8(c.A1, (byte)c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.T0); }
            }
            else {
                r.WriteU8(c.A1, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, 0); }
            }
            unchecked { uint v = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, v); } }
            unchecked
            {
                uint a = c.A2; uint b = c.T2;
                c.V0 = (uint)((int)a < (int)b ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 10, c.V0, a, b); }
            }
            // The loop ends after index 23. V0 is 0 at this point because the last comparison
            // failed.
            if (c.V0 == 0) { break; }
            unchecked { uint v = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, v); } }
        }
        // A1 ends at output + 24, one past the last byte written.
        unchecked { uint v = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, v); } }
    }
}
