/*
 * Each call adds the increment word at 0x8006F6DC to the accumulator word at 0x8006F6BC and uses
 * the new value to drive a table of 12-byte records whose base, 0x8006C3DC, it publishes at
 * 0x8006F72C. If the accumulator is zero on entry, it first stores min(2*N+140, 192) at
 * 0x8006F754, where N is the word at 0x8006F6D8, and clears the active byte of 64 records. While
 * the new accumulator is in [128, 385), it walks the first 32 records: record i starts once the
 * accumulator reaches 128+2i (and is below 256), is filled with rand-derived values, and is then
 * aged on each call until its byte 7 exceeds 128 and it is cleared again. Some starts and
 * expirations call func_80052C84 with a byte from the structure pointed to by 0x8007247C. At 385
 * or more it only zeroes the word at 0x8006F6C0. Every register and memory step is mirrored to
 * PgxpCpu when tracking is on, and both loops poll interrupts on each pass.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class Crash_Bandicoot_3_Warped_spyro
{
    /// <summary>
    /// All inputs and outputs pass through the CpuContext registers and emulated memory, so the
    /// caller's RA, S0, S1 and S2 are saved on the emulated stack and restored before returning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8002BB94(CpuContext c, IMemory m)
    {
        // The PSMemory typed read and write helpers are used throughout, so passing any other
        // IMemory implementation throws InvalidCastException here.
        var mem = (PSMemory)m;
        // The old SP is kept so the PGXP tracker receives both the source and result values of the
        // stack adjustment.
        uint wtemp0_1 = c.SP;
        // Reserves a 32-byte frame; only SP+16 through SP+31 are used, to hold four saved
        // registers.
        c.SP -= 32u;
        // Each PgxpCpu call after an operation reports the register numbers involved (29 is SP)
        // with the new and old values. Byte loads and stores use Invalidate or InvalidateMem
        // rather than a tracked copy.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, wtemp0_1);
        // 2147942400 is 0x80070000, the high half of every global address used below. For example,
        // minus 2372 gives 0x8006F6BC.
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Loads the accumulator before it is advanced. V1 holds this old value until the zero test
        // that selects the reset block.
        c.V1 = mem.ReadU32(c.V1 - 2372u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2372u, c.V1);
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint wtemp0_2 = c.V0;
        // 0x80070000 - 15396 = 0x8006C3DC, the base address of the record table.
        c.V0 = c.V0 - 15396u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-15396), c.V0, wtemp0_2);
        // S0, S1 and S2 serve as byte offset, record index and stagger value in the loops below,
        // so the caller's values must be preserved; the restore at the end reads these same
        // offsets.
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The table base is stored at 0x8006F72C on every call, before any branch. Every record
        // access below reloads the base from this word instead of keeping it in a register.
        mem.WriteU32(c.At - 2260u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2260u, c.V0);
        // The reset block runs only when the accumulator was exactly zero on entry, that is,
        // before this call's increment is added.
        if (c.V1 == 0u)
        {
            c.V0 = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 0x8006F6D8 also bounds the main loop, which skips records whose index is
            // not below it.
            c.V0 = mem.ReadU32(c.V0 - 2344u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2344u, c.V0);
            uint wtemp0_3 = c.V0;
            // Computes 2*N + 140. For example, N = 20 gives 180.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, wtemp0_3);
            uint wtemp0_4 = c.V0;
            c.V0 = c.V0 + 140u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)140), c.V0, wtemp0_4);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 2220u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2220u, c.V0);
            uint wtemp0_5 = c.V0;
            // Signed compare against 193: values up to 192, including those from a negative N, are
            // kept. N = 30 gives 200, which is replaced by 192 in the else branch.
            c.V0 = ((int)c.V0 < 193) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)193), c.V0, wtemp0_5);
            // Both branches zero S1, the loop counter; only the over-limit branch also rewrites
            // 0x8006F754.
            if (c.V0 != 0u)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // The clamp value 192 overwrites the 200-or-more result that was already stored at
                // 0x8006F754.
                c.V0 = 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.At = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At - 2220u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 2220u, c.V0);
            }
            // V1 is the byte offset of the current 12-byte record, starting at record 0.
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // Clears byte 6 of records 0 through 63. S1 is incremented before the test, so the
            // write for offset 756 (63*12) happens on the pass that brings S1 to 64, and the loop
            // stops there.
            while (true)
            {
                // Polling here lets pending emulated interrupts be serviced during the loop.
                Interrupts.Poll(c, m);
                c.V0 = 2147942400u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The table base is reread from 0x8006F72C on every pass rather than kept in a
                // register.
                c.V0 = mem.ReadU32(c.V0 - 2260u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                uint wtemp0_6 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, wtemp0_6);
                uint wtemp0_7 = c.V1;
                uint wtemp1_4 = c.V0;
                c.V0 = wtemp0_7 + wtemp1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, wtemp0_7, wtemp1_4);
                // Byte 6 is the active flag that the main loop tests, sets to 1 when a record
                // starts and clears when it expires.
                mem.WriteU8(c.V0 + 6u, (byte)0u);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 6u, 0u);
                uint wtemp0_8 = c.S1;
                c.V0 = ((int)c.S1 < 64) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)64), c.V0, wtemp0_8);
                if (!(c.V0 != 0u))
                {
                    break;
                }
                uint wtemp0_9 = c.V1;
                c.V1 = c.V1 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, wtemp0_9);
            }
            uint wtemp0_10 = c.V1;
            c.V1 = c.V1 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, wtemp0_10);
        }
        // Rereads the accumulator from memory, so after a reset the sum starts from 0.
        c.V0 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 2372u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2372u, c.V0);
        c.V1 = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Reads the increment word at 0x8006F6DC; the same word is added to byte 7 of each active
        // record during aging.
        c.V1 = mem.ReadU32(c.V1 - 2340u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2340u, c.V1);
        uint wtemp0_11 = c.V0;
        uint wtemp1_12 = c.V1;
        // New accumulator = old + increment, wrapping as a 32-bit add. For example, 120 + 8 = 128
        // enters the record loop on this call.
        c.V1 = wtemp0_11 + wtemp1_12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, wtemp0_11, wtemp1_12);
        uint wtemp0_13 = c.V1;
        // Signed test against 385; the store below happens first, so both branches and the inner
        // loop's rereads see the updated value.
        c.V0 = ((int)c.V1 < 385) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)385), c.V0, wtemp0_13);
        c.At = 2147942400u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The updated accumulator is written back before any record work. The loop compares
        // against it through fresh loads from this address.
        mem.WriteU32(c.At - 2372u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 2372u, c.V1);
        if (c.V0 != 0u)
        {
            uint wtemp0_14 = c.V1;
            // Between 128 and 384 the record loop runs; below 128 nothing further happens on this
            // call.
            c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)128), c.V0, wtemp0_14);
            if (c.V0 != 0u)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                // S1 is the record index, S0 the record's byte offset (12*S1), and S2 the stagger
                // value 2*S1; the three advance together at the loop tail.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // Runs for S1 = 0 through 31, so only the first 32 of the 64 records cleared by
                // the reset are updated here.
                while (true)
                {
                    // Interrupts are polled at the top of each record pass.
                    Interrupts.Poll(c, m);
                    c.V0 = 2147942400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The limit is reread on every pass. Records with index not below it are
                    // skipped; if it is 0 or negative, no record is touched.
                    c.V0 = mem.ReadU32(c.V0 - 2344u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2344u, c.V0);
                    uint wtemp0_16 = c.S1;
                    uint wtemp1_17 = c.V0;
                    // Signed compare of index and limit. For example, with a limit of 10, records
                    // 0 through 9 are processed.
                    c.V0 = ((int)wtemp0_16 < (int)wtemp1_17) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, wtemp0_16, wtemp1_17);
                    if (c.V0 == 0u)
                    {
                        uint wtemp0_18 = c.S2;
                        // S2 + 128 is the start threshold of record i: 128 + 2i. For example,
                        // record 5 waits until the accumulator reaches 138.
                        c.V0 = c.S2 + 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)128), c.V0, wtemp0_18);
                    }
                    else
                    {
                        uint wtemp0_19 = c.S2;
                        c.V0 = c.S2 + 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)128), c.V0, wtemp0_19);
                        c.V1 = 2147942400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The accumulator is reloaded so the threshold test uses the value stored
                        // for this call.
                        c.V1 = mem.ReadU32(c.V1 - 2372u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2372u, c.V1);
                        uint wtemp0_20 = c.V1;
                        uint wtemp1_21 = c.V0;
                        // If the accumulator is still below this record's threshold, the record is
                        // neither started nor aged on this pass.
                        c.V0 = ((int)wtemp0_20 < (int)wtemp1_21) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, wtemp0_20, wtemp1_21);
                        if (c.V0 != 0u)
                        {
                            uint wtemp0_22 = c.V1;
                            c.V0 = ((int)c.V1 < 256) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)256), c.V0, wtemp0_22);
                        }
                        else
                        {
                            uint wtemp0_23 = c.V1;
                            // A record can only start while the accumulator is below 256. At 256
                            // or more V0 becomes 0, so the flag is read at the !wasActive step and
                            // only already-active records are aged.
                            c.V0 = ((int)c.V1 < 256) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)256), c.V0, wtemp0_23);
                            // wasActive marks a record found already active, so its flag is not
                            // read a second time before aging.
                            bool wasActive = false;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 2260u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                                uint wtemp0_24 = c.S0;
                                uint wtemp1_25 = c.V0;
                                c.V1 = wtemp0_24 + wtemp1_25;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, wtemp0_24, wtemp1_25);
                                // Reads the active flag of record S1 at base + S0 + 6.
                                c.V0 = mem.ReadU8(c.V1 + 6u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // An active record skips initialisation and goes straight to
                                    // aging, with V0 = 1 standing for the flag.
                                    wasActive = true;
                                }
                                else
                                {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    uint wtemp0_26 = c.S2;
                                    // A1 = 2i - 128, used to set byte 7 relative to this record's
                                    // threshold.
                                    c.A1 = c.S2 - 128u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, unchecked((short)-128), c.A1, wtemp0_26);
                                    // Marks the record active before filling its fields; the flag
                                    // read at the !wasActive step then returns 1, so the new
                                    // record is aged on this same pass.
                                    mem.WriteU8(c.V1 + 6u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 6u, c.V0);
                                    c.A0 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    c.A0 = mem.ReadU32(c.A0 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2260u, c.A0);
                                    c.V0 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = mem.ReadU32(c.V0 - 2372u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2372u, c.V0);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2340u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2340u, c.V1);
                                    uint wtemp0_27 = c.S0;
                                    uint wtemp1_28 = c.A0;
                                    c.A0 = wtemp0_27 + wtemp1_28;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, wtemp0_27, wtemp1_28);
                                    uint wtemp0_29 = c.V0;
                                    uint wtemp1_30 = c.A1;
                                    // Byte 7 = accumulator - (2i - 128) - increment, truncated to
                                    // a byte. Aging adds the increment back, leaving accumulator -
                                    // 128 - 2i mod 256. For example, accumulator 140, i = 5,
                                    // increment 4: 258 - 4 = 254, then aging gives 258, which
                                    // stores as 2.
                                    c.V0 = wtemp0_29 - wtemp1_30;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, wtemp0_29, wtemp1_30);
                                    uint wtemp0_31 = c.V0;
                                    uint wtemp1_32 = c.V1;
                                    c.V0 = wtemp0_31 - wtemp1_32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, wtemp0_31, wtemp1_32);
                                    // Only the low 8 bits are stored, so the wrap in the example
                                    // above is expected.
                                    mem.WriteU8(c.A0 + 7u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.V0);
                                    // RA is set to the return address a call at this point would
                                    // leave, for the callee's use; each call below does the same.
                                    c.RA = 2147663096u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // The first rand value sets the halfword at record offset 0.
                                    rand(c, m);
                                    // Builds 0x66666667. Keeping the high word of the signed
                                    // product and shifting it right by 7 divides by 320.
                                    c.V1 = 1717960704u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    uint wtemp0_33 = c.V1;
                                    c.V1 = c.V1 | 26215u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, wtemp0_33);
                                    uint wtemp0_34 = c.V0;
                                    uint wtemp1_35 = c.V1;
                                    // Signed 32x32-bit multiply into HI:LO; only HI is used.
                                    long dtemp0_5 = (long)((int)wtemp0_34) * (long)((int)wtemp1_35);
                                    c.LO = (uint)dtemp0_5;
                                    c.HI = (uint)(dtemp0_5 >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, wtemp0_34, wtemp1_35, true);
                                    c.A1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    c.A1 = mem.ReadU32(c.A1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 2260u, c.A1);
                                    uint wtemp0_36 = c.V0;
                                    // V1 is -1 for a negative value and 0 otherwise. Subtracting
                                    // it below makes the quotient truncate toward zero.
                                    c.V1 = (uint)((int)c.V0 >> 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, c.V1, wtemp0_36);
                                    uint wtemp0_37 = c.S0;
                                    uint wtemp1_38 = c.A1;
                                    c.A1 = wtemp0_37 + wtemp1_38;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 5, c.A1, wtemp0_37, wtemp1_38);
                                    c.T0 = c.HI;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                    uint wtemp0_39 = c.T0;
                                    // q = HI >> 7, the quotient of the rand value divided by 320,
                                    // before sign correction.
                                    c.A0 = (uint)((int)c.T0 >> 7);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 7, c.A0, wtemp0_39);
                                    uint wtemp0_40 = c.A0;
                                    uint wtemp1_41 = c.V1;
                                    c.A0 = wtemp0_40 - wtemp1_41;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, wtemp0_40, wtemp1_41);
                                    uint wtemp0_42 = c.A0;
                                    // (q << 2) + q = 5q, then << 6 gives 320q.
                                    c.V1 = c.A0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, wtemp0_42);
                                    uint wtemp0_43 = c.V1;
                                    uint wtemp1_44 = c.A0;
                                    c.V1 = wtemp0_43 + wtemp1_44;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, wtemp0_43, wtemp1_44);
                                    uint wtemp0_45 = c.V1;
                                    c.V1 = c.V1 << 6;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, wtemp0_45);
                                    uint wtemp0_46 = c.V0;
                                    uint wtemp1_47 = c.V1;
                                    // The rand value minus 320q is the remainder mod 320. For
                                    // example, 1000 gives q = 3 and 1000 - 960 = 40.
                                    c.V0 = wtemp0_46 - wtemp1_47;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, wtemp0_46, wtemp1_47);
                                    uint wtemp0_48 = c.V0;
                                    // Centres the remainder: 40 - 160 = -120. For a nonnegative
                                    // rand value the result lies in -160 through 159.
                                    c.V0 = c.V0 - 160u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-160), c.V0, wtemp0_48);
                                    // Stored as a 16-bit halfword at record offset 0.
                                    mem.WriteU16(c.A1, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
                                    c.RA = 2147663164u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    rand(c, m);
                                    uint wtemp0_49 = c.V0;
                                    // Keeps the low 6 bits, 0 through 63; adding 96 gives 96
                                    // through 159 for the halfword at offset 2.
                                    c.V0 = c.V0 & 63u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, wtemp0_49);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                    uint wtemp0_50 = c.V0;
                                    c.V0 = c.V0 + 96u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 96, c.V0, wtemp0_50);
                                    uint wtemp0_51 = c.S0;
                                    uint wtemp1_52 = c.V1;
                                    c.V1 = wtemp0_51 + wtemp1_52;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_51, wtemp1_52);
                                    mem.WriteU16(c.V1 + 2u, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2u, c.V0);
                                    c.RA = 2147663192u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    rand(c, m);
                                    uint wtemp0_53 = c.V0;
                                    // Keeps the low 11 bits; subtracting 1024 gives -1024 through
                                    // 1023 for the halfword at offset 4.
                                    c.V0 = c.V0 & 2047u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2047, c.V0, wtemp0_53);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                    uint wtemp0_54 = c.V0;
                                    c.V0 = c.V0 - 1024u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1024), c.V0, wtemp0_54);
                                    uint wtemp0_55 = c.S0;
                                    uint wtemp1_56 = c.V1;
                                    c.V1 = wtemp0_55 + wtemp1_56;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_55, wtemp1_56);
                                    mem.WriteU16(c.V1 + 4u, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4u, c.V0);
                                    c.RA = 2147663220u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    rand(c, m);
                                    uint wtemp0_57 = c.V0;
                                    // Keeps the low 6 bits; minus 32 gives -32 through 31, stored
                                    // as a signed byte at offset 8.
                                    c.V0 = c.V0 & 63u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, wtemp0_57);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                    uint wtemp0_58 = c.V0;
                                    c.V0 = c.V0 - 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-32), c.V0, wtemp0_58);
                                    uint wtemp0_59 = c.S0;
                                    uint wtemp1_60 = c.V1;
                                    c.V1 = wtemp0_59 + wtemp1_60;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_59, wtemp1_60);
                                    mem.WriteU8(c.V1 + 8u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 8u, c.V0);
                                    c.RA = 2147663248u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    rand(c, m);
                                    uint wtemp0_61 = c.V0;
                                    // The same -32 through 31 range from a fresh rand value, for
                                    // the byte at offset 9.
                                    c.V0 = c.V0 & 63u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, wtemp0_61);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                    uint wtemp0_62 = c.V0;
                                    c.V0 = c.V0 - 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-32), c.V0, wtemp0_62);
                                    uint wtemp0_63 = c.S0;
                                    uint wtemp1_64 = c.V1;
                                    c.V1 = wtemp0_63 + wtemp1_64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_63, wtemp1_64);
                                    mem.WriteU8(c.V1 + 9u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 9u, c.V0);
                                    c.RA = 2147663276u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Byte 10 takes the low 8 bits of rand with no mask or offset;
                                    // aging later adds byte 11 to it.
                                    rand(c, m);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                    uint wtemp0_65 = c.S0;
                                    uint wtemp1_66 = c.V1;
                                    c.V1 = wtemp0_65 + wtemp1_66;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_65, wtemp1_66);
                                    mem.WriteU8(c.V1 + 10u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 10u, c.V0);
                                    c.RA = 2147663300u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    rand(c, m);
                                    uint wtemp0_67 = c.V0;
                                    // Keeps the low 4 bits; minus 8 gives -8 through 7 for byte
                                    // 11, the per-pass delta applied to byte 10.
                                    c.V0 = c.V0 & 15u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, wtemp0_67);
                                    c.V1 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = mem.ReadU32(c.V1 - 2260u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                    uint wtemp0_68 = c.V0;
                                    c.V0 = c.V0 - 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, wtemp0_68);
                                    uint wtemp0_69 = c.S0;
                                    uint wtemp1_70 = c.V1;
                                    c.V1 = wtemp0_69 + wtemp1_70;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_69, wtemp1_70);
                                    mem.WriteU8(c.V1 + 11u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 11u, c.V0);
                                    c.V0 = 2147942400u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    // The accumulator is reread and tested for a multiple of 8.
                                    // Only then does starting this record call func_80052C84.
                                    c.V0 = mem.ReadU32(c.V0 - 2372u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2372u, c.V0);
                                    uint wtemp0_71 = c.V0;
                                    c.V0 = c.V0 & 7u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, wtemp0_71);
                                    if (c.V0 != 0u)
                                    {
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    else
                                    {
                                        // Both branches zero A1, the second argument of
                                        // func_80052C84.
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                        c.V0 = 2147942400u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        // 0x80070000 + 9340 = 0x8007247C, a word holding a
                                        // pointer. The first argument is the byte at offset 0 of
                                        // the structure it points to.
                                        c.V0 = mem.ReadU32(c.V0 + 9340u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                                        // The other arguments are A1 = 0, A2 = 16 and A3 = 0.
                                        c.A2 = 16u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        c.A0 = mem.ReadU8(c.V0 + 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                        c.A3 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                        c.RA = 2147663372u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80052C84(c, m);
                                    }
                                }
                            }
                            // After a fresh start, or when no start was possible at 256 or more,
                            // the active flag is read from memory to decide whether the record is
                            // aged.
                            if (!wasActive)
                            {
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 2260u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                                uint wtemp0_72 = c.S0;
                                uint wtemp1_73 = c.V0;
                                c.V0 = wtemp0_72 + wtemp1_73;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, wtemp0_72, wtemp1_73);
                                c.V0 = mem.ReadU8(c.V0 + 6u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            }
                            // Aging runs only for active records whose threshold has been reached
                            // on this call.
                            if (c.V0 != 0u)
                            {
                                c.V1 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = mem.ReadU32(c.V1 - 2260u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 2260u, c.V1);
                                c.A0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                // Byte 7 grows by the same increment that advanced the
                                // accumulator, truncated to 8 bits.
                                c.A0 = mem.ReadU32(c.A0 - 2340u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2340u, c.A0);
                                uint wtemp0_74 = c.S0;
                                uint wtemp1_76 = c.V1;
                                c.V1 = wtemp0_74 + wtemp1_76;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, wtemp0_74, wtemp1_76);
                                c.V0 = mem.ReadU8(c.V1 + 7u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint wtemp0_77 = c.V0;
                                uint wtemp1_78 = c.A0;
                                c.V0 = wtemp0_77 + wtemp1_78;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, wtemp0_77, wtemp1_78);
                                mem.WriteU8(c.V1 + 7u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 7u, c.V0);
                                c.A0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = mem.ReadU32(c.A0 - 2260u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 2260u, c.A0);
                                uint wtemp0_80 = c.S0;
                                uint wtemp1_81 = c.A0;
                                c.A0 = wtemp0_80 + wtemp1_81;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, wtemp0_80, wtemp1_81);
                                // Byte 10 += byte 11, both read unsigned; only the low 8 bits are
                                // stored, so byte 11 acts as a signed delta. For example, 250 +
                                // 0xFE (-2) = 504, which stores as 248.
                                c.V0 = mem.ReadU8(c.A0 + 10u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = mem.ReadU8(c.A0 + 11u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                uint wtemp0_82 = c.V0;
                                uint wtemp1_83 = c.V1;
                                c.V0 = wtemp0_82 + wtemp1_83;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, wtemp0_82, wtemp1_83);
                                mem.WriteU8(c.A0 + 10u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 10u, c.V0);
                                c.V0 = 2147942400u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.V0 - 2260u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 2260u, c.V0);
                                uint wtemp0_85 = c.S0;
                                uint wtemp1_86 = c.V0;
                                c.V1 = wtemp0_85 + wtemp1_86;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, wtemp0_85, wtemp1_86);
                                // Byte 7 is reread after the update for the expiry test.
                                c.V0 = mem.ReadU8(c.V1 + 7u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint wtemp0_87 = c.V0;
                                // Unsigned compare: the record stays active while byte 7 is at
                                // most 128 and expires once it reaches 129 or more.
                                c.V0 = (c.V0 < (uint)129) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 129, c.V0, wtemp0_87);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 1431633920u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 1431633920u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    uint wtemp0_88 = c.V0;
                                    // Builds 0x55555556. The high word of the signed product with
                                    // the record index gives the index divided by 3.
                                    c.V0 = c.V0 | 21846u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 21846, c.V0, wtemp0_88);
                                    uint wtemp0_89 = c.S1;
                                    uint wtemp1_90 = c.V0;
                                    long dtemp0_9 = (long)((int)wtemp0_89) * (long)((int)wtemp1_90);
                                    c.LO = (uint)dtemp0_9;
                                    c.HI = (uint)(dtemp0_9 >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, wtemp0_89, wtemp1_90, true);
                                    // Expiry clears the active flag. A later call restarts the
                                    // record only if the accumulator is still between its
                                    // threshold and 255.
                                    mem.WriteU8(c.V1 + 6u, (byte)0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 6u, 0u);
                                    uint wtemp0_91 = c.S1;
                                    c.V1 = (uint)((int)c.S1 >> 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 17, 31, c.V1, wtemp0_91);
                                    c.T0 = c.HI;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                    uint wtemp0_92 = c.T0;
                                    uint wtemp1_93 = c.V1;
                                    // The sign correction makes q = S1/3 truncate toward zero; V0
                                    // then becomes 3q.
                                    c.V1 = wtemp0_92 - wtemp1_93;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, wtemp0_92, wtemp1_93);
                                    uint wtemp0_94 = c.V1;
                                    c.V0 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, wtemp0_94);
                                    uint wtemp0_95 = c.V0;
                                    uint wtemp1_96 = c.V1;
                                    c.V0 = wtemp0_95 + wtemp1_96;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, wtemp0_95, wtemp1_96);
                                    // The call happens only when the index is a multiple of 3. For
                                    // example, S1 = 9 gives 9 = 9 and calls, while S1 = 7 gives 6
                                    // and does not.
                                    if (c.S1 != (uint)c.V0)
                                    {
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    else
                                    {
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                        c.V0 = 2147942400u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V0 = mem.ReadU32(c.V0 + 9340u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 9340u, c.V0);
                                        c.A2 = 16u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        // For expirations, the first argument is the byte at
                                        // offset 47 of the structure pointed to by 0x8007247C; the
                                        // other arguments match those used when a record starts.
                                        c.A0 = mem.ReadU8(c.V0 + 47u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                        c.A3 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                        c.RA = 2147663576u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80052C84(c, m);
                                    }
                                }
                            }
                        }
                    }
                    // The loop tail advances the offset by one 12-byte record and the index by 1,
                    // and exits after index 31.
                    uint wtemp0_97 = c.S0;
                    c.S0 = c.S0 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)12), c.S0, wtemp0_97);
                    uint wtemp0_98 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, wtemp0_98);
                    uint wtemp0_99 = c.S1;
                    c.V0 = ((int)c.S1 < 32) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)32), c.V0, wtemp0_99);
                    if (!(c.V0 != 0u))
                    {
                        break;
                    }
                    uint wtemp0_100 = c.S2;
                    // S2 advances by 2 only when the loop continues, keeping S2 = 2*S1 for the
                    // next record's threshold.
                    c.S2 = c.S2 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)2), c.S2, wtemp0_100);
                }
                uint wtemp0_101 = c.S2;
                c.S2 = c.S2 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)2), c.S2, wtemp0_101);
            }
        }
        else
        {
            // With the accumulator at 385 or more, no record is started or aged on this call.
            uint wtemp0_15 = c.V1;
            c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)128), c.V0, wtemp0_15);
            c.At = 2147942400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Zeroes the word at 0x8006F6C0 on every call that reaches this branch.
            mem.WriteU32(c.At - 2368u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 2368u, 0u);
        }
        // Restores RA and S2, S1, S0 from the offsets used at entry, then releases the 32-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint wtemp0_102 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, wtemp0_102);
    }
}
