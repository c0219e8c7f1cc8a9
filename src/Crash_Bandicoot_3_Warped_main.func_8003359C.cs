/*
 * Picks one of 24 table entries, each 80 bytes long, starting at 0x8006C7D8, and returns the
 * chosen index in V0, or 0xFFFFFFFF (-1) when none is chosen. The scan starts at the index stored
 * at GP+0x28C. A first pass returns the first entry whose word at offset 4 has bit 3 clear, while
 * tracking the smallest byte at offset 0x1D among the entries it scans. If no entry qualifies,
 * that minimum is compared with the byte at 0x8006CF91. A second pass then calls SpuGetVoiceAttr
 * for each entry holding the minimum and keeps the entry with the smallest peak halfword
 * magnitude, and a final check may consult func_80032160. Every register operation is mirrored to
 * the PGXP CPU tracker when CpuTracking is on, and both loops poll interrupts on each iteration.
 */
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003359C(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast requires the runtime to pass a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint tp;
        // Set only when the first pass stops on an entry with bit 3 clear; it selects the early
        // return of that entry's index instead of the fallback search.
        bool foundFree = false;
        // Opens a 0x68-byte frame. SP+0x50..0x64 hold the saved S0-S4 and RA, and SP+0x10 onward
        // is the scratch buffer handed to SpuGetVoiceAttr. The frame is released only at the
        // shared epilogue, so every path must fall through to it.
        c.SP = c.SP - 0x68;
        // Each PGXP call repeats the preceding operation for the tracker, with tp carrying the
        // source value as it was before the register changed.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFF98), c.SP, tp = c.SP + 0x68);
        mem.WriteU32(c.SP + 0x00000060, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 0x00000060, c.S4);
        // S4 starts at 0x3FFF as the magnitude ceiling for the second pass; a candidate replaces
        // the current choice only when its magnitude is strictly below S4, and S4 then drops to
        // that magnitude.
        c.S4 = 0x00003FFF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
        mem.WriteU32(c.SP + 0x0000005C, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0x0000005C, c.S3);
        // S3 is the running minimum of the byte at offset 0x1D. Those bytes range over 0..255, so
        // starting at 0xFF lets the first scanned entry set it.
        c.S3 = 0x000000FF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
        // Together with the add below, this forms 0x80070000 + 0xFFFFC7D8, which wraps in 32 bits
        // to 0x8006C7D8, the address of entry 0.
        c.V1 = 0x80070000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.SP + 0x00000058, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 0x00000058, c.S2);
        // S2 is the starting index and also serves as the loop counter and the return value of the
        // first pass.
        c.S2 = mem.ReadU32(c.GP + 0x0000028C);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.GP + 0x0000028C, c.S2);
        c.V1 = c.V1 + 0xFFFFC7D8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0xC7D8), c.V1, tp = c.V1 + 0x3828);
        mem.WriteU32(c.SP + 0x00000064, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x00000064, c.RA);
        mem.WriteU32(c.SP + 0x00000054, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x00000054, c.S1);
        // Computes index*80 as ((index<<2)+index)<<4. For example, index 3 gives 12+3=15, then
        // 15<<4=240=3*80, so S1 is the address of the starting entry.
        c.V0 = c.S2 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 2, c.V0, tp = c.S2);
        tp = c.V0;
        c.V0 = tp + c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 18, c.V0, tp, c.S2);
        tp = c.V0;
        c.V0 = tp << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, tp);
        c.S1 = c.V0 + c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 2, 3, c.S1, c.V0, c.V1);
        // Signed compare. A starting index of 24 or more skips the first pass, leaving S3 at 0xFF
        // and foundFree false.
        c.V0 = ((int)c.S2 < 24) ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, 24, c.V0, tp = c.S2);
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 0x00000050, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x00000050, c.S0);
        }
        else
        {
            // S0 is saved on both paths because the second pass reuses it as its index.
            mem.WriteU32(c.SP + 0x00000050, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x00000050, c.S0);
            // A0 points at entry+4, so the offset 0x19 read below reaches entry byte 0x1D, and the
            // word read at A0 is the entry's word at offset 4.
            c.A0 = c.S1 + 0x00000004;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, 4, c.A0, tp = c.S1);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The next steps set V1 to min(S3, byte). For example, with S3=0x40, a byte of
                // 0x10 gives V1=0x10, while a byte of 0x80 is replaced by 0x40.
                c.V1 = mem.ReadU8(c.A0 + 0x00000019);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                c.V0 = ((int)c.S3 < (int)c.V1) ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 3, c.V0, tp = c.S3, tp = c.V1);
                if (c.V0 != 0)
                {
                    c.V1 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 19, c.V1);
                }
                // Bit 3 of the entry's word at offset 4 decides the first pass. When the bit is
                // clear, the scan stops and returns this entry's index.
                c.V0 = mem.ReadU32(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
                tp = c.V0;
                c.V0 = c.V0 >> 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 3, c.V0, tp);
                tp = c.V0;
                c.V0 = c.V0 & 0x00000001;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, tp);
                if (c.V0 == 0)
                {
                    // The minimum is updated before breaking, so it also covers the returned
                    // entry.
                    c.S3 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 3, c.S3);
                    foundFree = true;
                    break;
                }
                else
                {
                    c.S3 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 3, c.S3);
                }
                // Moves to the next entry; the pass ends after index 23 without wrapping around to
                // lower indices.
                c.S2 = c.S2 + 0x00000001;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, tp = c.S2 - 0x00000001);
                c.V0 = ((int)c.S2 < 24) ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, 24, c.V0, tp = c.S2);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.A0 + 0x00000050;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 80, c.A0, tp = c.A0 - 0x00000050);
            }
            if (!foundFree)
            {
                c.A0 = c.A0 + 0x00000050;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 80, c.A0, tp = c.A0 - 0x00000050);
            }
        }
        if (foundFree)
        {
            // Returns the index of the first entry found with bit 3 clear.
            c.V0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0);
        }
        else
        {
            c.V0 = 0x80070000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // Reads the byte at 0x8006CF91 (0x80070000 + 0xFFFFCF91, wrapped). Both it and S3 lie
            // in 0..255, so the signed compare acts as an unsigned one.
            c.V0 = mem.ReadU8(c.V0 + 0xFFFFCF91);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            tp = c.V0;
            c.V0 = ((int)c.V0 < (int)c.S3) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 19, c.V0, tp, c.S3);
            // When that byte is below the minimum of the scanned entries, the function returns -1
            // without running the second pass.
            if (c.V0 != 0)
            {
                c.V0 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Reloads the same starting index. From here on, S0 is the index and S1 the entry
                // address, recomputed with the same index*80 arithmetic.
                c.S0 = mem.ReadU32(c.GP + 0x0000028C);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GP + 0x0000028C, c.S0);
                c.V1 = 0x80070000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V1 = c.V1 + 0xFFFFC7D8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)0xC7D8), c.V1, tp = c.V1 + 0x3828);
                c.V0 = c.S0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, tp = c.S0);
                tp = c.V0;
                c.V0 = tp + c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, tp, c.S0);
                tp = c.V0;
                c.V0 = tp << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, tp);
                c.S1 = c.V0 + c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 2, 3, c.S1, c.V0, c.V1);
                c.V0 = ((int)c.S0 < 24) ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, 24, c.V0, tp = c.S0);
                if (c.V0 == 0)
                {
                    c.S2 = 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                }
                else
                {
                    // S2 = -1 is the result kept when no entry with the minimum byte has a
                    // magnitude below 0x3FFF.
                    c.S2 = 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Only entries whose byte at offset 0x1D equals the minimum S3 are
                        // queried; all other entries just advance the counters.
                        c.V0 = mem.ReadU8(c.S1 + 0x0000001D);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        if (c.V0 != c.S3)
                        {
                            c.A0 = c.SP + 0x00000010;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, tp = c.SP);
                        }
                        else
                        {
                            c.A0 = c.SP + 0x00000010;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, tp = c.SP);
                            c.V0 = 0x00000001;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            tp = c.V0;
                            // Builds a one-bit mask from the index; for example, index 5 gives
                            // 0x20. The mask is stored as the first word of the buffer at SP+0x10,
                            // which SpuGetVoiceAttr receives through A0.
                            c.V0 = c.V0 << ((int)c.S0 & 31);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)c.S0 & 31, c.V0, tp);
                            mem.WriteU32(c.SP + 0x00000010, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x00000010, c.V0);
                            // RA is loaded with the address the call returns to, matching the link
                            // register the call would set.
                            c.RA = 0x80033688;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            SpuGetVoiceAttr(c, m);
                            // Reads back two signed halfwords that SpuGetVoiceAttr filled in at
                            // SP+0x18 and SP+0x1A, called h0 and h1 below.
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x00000018);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 0x00000018, c.V0);
                            c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x0000001A);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 0x0000001A, c.V1);
                            // A0 becomes |h0|. For h0=-32768, the unsigned subtraction yields
                            // 0x8000, so A0 is 32768 and stays positive.
                            if ((int)c.V0 >= 0)
                            {
                                c.A0 = c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                            }
                            else
                            {
                                c.A0 = c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                                tp = c.A0;
                                c.A0 = 0x00000000 - c.A0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, 0x00000000, tp);
                            }
                            // V1 ends as whichever of h0 and h1 has the larger magnitude, keeping
                            // h1 on a tie. For example, h0=-300 and h1=200 give -300, and h0=100
                            // and h1=-500 give -500.
                            if ((int)c.V1 < 0)
                            {
                                c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, tp = c.V1, tp = c.A0);
                                c.V0 = 0x00000000 - c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, tp = 0x00000000, tp = c.V1);
                                tp = c.V0;
                                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, tp, c.A0);
                                // Compares |h1| with |h0|: if h1's magnitude is smaller, h0 is
                                // reloaded; otherwise h1 is reloaded unchanged.
                                if (c.V0 != 0)
                                {
                                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x00000018);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 0x00000018, c.V1);
                                }
                                else
                                {
                                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x0000001A);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 0x0000001A, c.V1);
                                }
                            }
                            else
                            {
                                c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, tp = c.V1, tp = c.A0);
                                if (c.V0 != 0)
                                {
                                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x00000018);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 0x00000018, c.V1);
                                }
                            }
                            // Reduces V1 to its magnitude and sets V0 when that magnitude is below
                            // the current ceiling S4.
                            if ((int)c.V1 >= 0)
                            {
                                c.V0 = ((int)c.V1 < (int)c.S4) ? 1u : 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 20, c.V0, tp = c.V1, tp = c.S4);
                            }
                            else
                            {
                                c.V0 = ((int)c.V1 < (int)c.S4) ? 1u : 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 20, c.V0, tp = c.V1, tp = c.S4);
                                tp = c.V1;
                                c.V1 = 0x00000000 - c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, 0x00000000, tp);
                                c.V0 = ((int)c.V1 < (int)c.S4) ? 1u : 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 20, c.V0, tp = c.V1, tp = c.S4);
                            }
                            // A strict compare keeps the earlier entry on a tie. For example,
                            // magnitudes 3000, 1500 and 1500 at successive indices select the
                            // second entry, and S4 ends at 1500.
                            if (c.V0 != 0)
                            {
                                c.S2 = c.S0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 16, c.S2);
                                c.S4 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 3, c.S4);
                            }
                        }
                        // Advances to the next index; like the first pass, the search stops at
                        // index 23.
                        c.S0 = c.S0 + 0x00000001;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, tp = c.S0 - 0x00000001);
                        c.V0 = ((int)c.S0 < 24) ? 1u : 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, 24, c.V0, tp = c.S0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S1 = c.S1 + 0x00000050;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 80, c.S1, tp = c.S1 - 0x00000050);
                    }
                    c.S1 = c.S1 + 0x00000050;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 80, c.S1, tp = c.S1 - 0x00000050);
                }
                c.V0 = 0x80070000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // The byte at 0x8006CF91 is read again after the calls. If it does not equal the
                // minimum, the choice in S2 (possibly -1) is returned as it is.
                c.V0 = mem.ReadU8(c.V0 + 0xFFFFCF91);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.S3 != c.V0)
                {
                    c.V0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0);
                }
                else
                {
                    c.V0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0);
                    // If the best magnitude is below 2048, S2 is returned. If S4 is still 0x3FFF,
                    // no candidate was chosen, and S2 is -1.
                    c.V0 = ((int)c.S4 < 2048) ? 1u : 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 20, 2048, c.V0, tp = c.S4);
                    if (c.V0 == 0)
                    {
                        // Otherwise func_80032160 is called with A0=100. A signed result below 50
                        // returns S2, and anything else returns -1. When S2 is already -1, both
                        // outcomes give -1.
                        c.A0 = 0x00000064;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80033730;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80032160(c, m);
                        c.V1 = ((int)c.V0 < 0x00000032) ? 1u : 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 2, 50, c.V1, tp = c.V0);
                        if (c.V1 == 0)
                        {
                            c.V0 = 0xFFFFFFFF;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFFF;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            c.V0 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0);
                    }
                }
            }
        }
        // The shared epilogue restores RA and S0-S4 from the frame and pops the 0x68 bytes,
        // leaving the result in V0.
        c.RA = mem.ReadU32(c.SP + 0x00000064);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x00000064, c.RA);
        c.S4 = mem.ReadU32(c.SP + 0x00000060);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 0x00000060, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x0000005C);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 0x0000005C, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x00000058);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0x00000058, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x00000054);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x00000054, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x00000050);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x00000050, c.S0);
        c.SP = c.SP + 0x00000068;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 104, c.SP, tp = c.SP - 0x68);
        return;
    }
}
