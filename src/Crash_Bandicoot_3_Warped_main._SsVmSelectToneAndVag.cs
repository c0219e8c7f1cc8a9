/*
 * Scans records in a table and picks out those whose bytes at offsets 6 and 7 bracket a key byte.
 * For each match it writes the record's index into the buffer at A0 and the low byte of the
 * record's halfword at offset 22 into the buffer at A1, then returns the number of matches in V0.
 * A count byte at a fixed address sets how many records are scanned. A selector byte seven bytes
 * past the count picks the block of records, and the key byte lies two bytes past the count. All
 * register state lives in the shared CpuContext, and each register change is mirrored to PGXP when
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Generated C# code from MIPS disassembly.
    /// </summary>
    public static partial class Crash_Bandicoot_3_Warped_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SsVmSelectToneAndVag(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A0 is overwritten later with each record's address, so the index output buffer is
            // kept in T1.
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            // A3 counts the matches and also gives the output slot for the next match.
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.V1 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint t1 = c.V1; c.V1 = c.V1 - 6024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -6024, c.V1, t1);
            }
            // This byte is the number of records to scan. A zero skips the loop entirely, so the
            // function returns 0.
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            }
            else
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                {
                    // T0 points at the selector byte, seven past the count. T2 keeps the count's
                    // address so the limit can be re-read on every pass.
                    uint br_0_t1 = c.V1; c.T0 = c.V1 + 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 3, 7, c.T0, br_0_t1);
                }
                c.T2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(10, 3, c.T2);
                do
                {
                    // Interrupts are polled on every iteration so that pending events are serviced
                    // during a long scan.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint br_1_t1 = c.A2;
                    c.V1 = c.A2 & 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 255, c.V1, br_1_t1);
                    uint br_2_t1 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, br_2_t1);
                    {
                        uint br_3_t1 = c.V0; uint br_3_t2 = c.V1;
                        c.V0 = br_3_t1 + br_3_t2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, br_3_t1, br_3_t2);
                    }
                    c.V1 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The table base pointer is read from the word eight bytes below the count
                    // byte, and it is reloaded on every pass.
                    c.V1 = mem.ReadU32(c.V1 - 6032u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6032u, c.V1);
                    {
                        uint br_4_t1 = c.V0;
                        // The record address is base + ((selector << 4) + index) << 5. For
                        // example, selector 2 and index 3 give (32 + 3) * 32 = 1120 bytes past the
                        // base.
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, br_4_t1);
                    }
                    {
                        uint br_5_t1 = c.V0; uint br_5_t2 = c.V1;
                        c.A0 = br_5_t1 + br_5_t2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, br_5_t1, br_5_t2);
                    }
                    c.V0 = mem.ReadU8(c.A0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The key byte is read from T0 - 5, which is two bytes past the count.
                    c.V1 = mem.ReadU8(c.T0 - 5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint br_6_t1 = c.V1; uint br_6_t2 = c.V0;
                        c.V0 = br_6_t1 < br_6_t2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, br_6_t1, br_6_t2);
                    }
                    // A zero here means the key is at least the byte at offset 6. The next test
                    // requires the byte at offset 7 to be at least the key, so both bounds are
                    // inclusive.
                    if (c.V0 == 0u)
                    {
                        c.V0 = mem.ReadU8(c.A0 + 7u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint br_7_t1 = c.V0; uint br_7_t2 = c.V1;
                            c.V0 = br_7_t1 < br_7_t2 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, br_7_t1, br_7_t2);
                        }
                        if (c.V0 != 0u)
                        {
                            // A record that falls outside the range stores nothing and leaves the
                            // match count unchanged.
                            uint br_8_t1 = c.A3;
                            c.V0 = c.A3 & 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, br_8_t1);
                        }
                        else
                        {
                            uint br_9_t1 = c.A3;
                            c.V0 = c.A3 & 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, br_9_t1);
                            // The output slot is taken from the old count before it is
                            // incremented, so slots fill from 0 in order.
                            c.V1 = c.A3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                            uint br_10_t3 = c.A3;
                            c.A3 = c.A3 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, br_10_t3);
                            { uint br_11_t1 = c.A1; uint br_11_t2 = c.V0; c.V0 = br_11_t1 + br_11_t2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, br_11_t1, br_11_t2); }
                            uint br_12_t1 = c.V1;
                            c.V1 = c.V1 & 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 255, c.V1, br_12_t1);
                            // Only the low byte of this halfword is kept, because the store below
                            // writes a single byte.
                            c.A0 = mem.ReadU16(c.A0 + 22u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 22u, c.A0);
                            { uint br_13_t1 = c.T1; uint br_13_t2 = c.V1; c.V1 = br_13_t1 + br_13_t2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, br_13_t1, br_13_t2); }
                            // Slot n of the A1 buffer gets the halfword's low byte, and slot n of
                            // the T1 buffer gets the record index.
                            mem.WriteU8(c.V0, (byte)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                            mem.WriteU8(c.V1, (byte)c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A2);
                        }
                    }
                    uint br_14_t1 = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, br_14_t1);
                    // Because the count is re-read after each record, a change to it during the
                    // scan changes where the loop stops.
                    c.V1 = mem.ReadU8(c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint br_15_t1 = c.A2;
                        // The index is compared as 8 bits, and the loop ends once it reaches the
                        // count.
                        c.V0 = c.A2 & 255u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 255, c.V0, br_15_t1);
                    }
                    {
                        uint br_16_t1 = c.V0; uint br_16_t2 = c.V1;
                        c.V0 = br_16_t1 < br_16_t2 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, br_16_t1, br_16_t2);
                    }
                } while (c.V0 != 0u);
            }
            uint br_17_t1 = c.A3;
            // The match count is returned masked to 8 bits, so 256 matches would come back as 0.
            c.V0 = c.A3 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 255, c.V0, br_17_t1);
            return;
        }
    }
}
